/*
 * Holds static settings for a timestamp service address and its user and password, with an empty
 * constructor.
 */
using System.Security.Cryptography;

namespace CYVETO.MileRio.Security
{
    public class StaticHelpers
    {

        public static string TimeStampUrl = "http://timestamping.edelweb.fr/service/tsp";
        public static string User = "";
        public static string Password = "";

        public StaticHelpers()
        {
        }

    }
}
