/*
 * Declares an empty generic type with only a parameterless constructor.
 */
namespace CYVETO.MileRio
{
  public class P2OResultObject<T>
  {
    public P2OResultObject()
    {
    }
  }
}
