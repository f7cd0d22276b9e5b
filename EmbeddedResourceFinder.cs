/*
 * Declares an empty internal class that has only a parameterless constructor.
 */
using System.Activities;
using System.Activities.XamlIntegration;
using System.Activities.DurableInstancing;

internal class EmbeddedResourceFinder
{
    public EmbeddedResourceFinder()
    {
    }
}
