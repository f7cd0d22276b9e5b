// Stand-in for NineRays.Reporting.Components.ObjectPointerCollection (NineRays report generator, not served
// here): the named data sources handed to a report template.
namespace NineRays.Reporting.Components
{
    public class ObjectPointerCollection
    {
        private readonly string[] names;
        private readonly object[] objects;

        public ObjectPointerCollection(string[] names, object[] objects)
        {
            this.names = names;
            this.objects = objects;
        }
    }
}
