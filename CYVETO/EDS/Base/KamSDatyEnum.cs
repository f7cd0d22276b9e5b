/*
 * Lists data targets: database, file, web service, or Neurceno (-1).
 */
namespace CYVETO.EDS.Base
{
    public enum KamSDatyEnum
    {
        Neurceno = -1,
        Databaze = 0,
        Soubor = 1,
        Webservice = 2
    }
}
