/*
 * Forwards report printing to a report class that is found by name among the types of the assembly
 * holding CYVETOAplication. Each public method passes its own name, the exact parameter types and
 * its arguments to zavolej. zavolej picks the matching public static method, fills any extra
 * optional parameters and invokes it. A missing class or method ends in NotSupportedException.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using CYVETO.MileRio;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.Prizpusobeni
{
    public partial class CYVETOAplication
    {
        /// <summary>
        /// Tisk sestav rozhraní; ve WinForms je to CYVETO.WinControls.Report.ShowReport, volaná podle jména
        /// (jako jiné části rozhraní), takže rámec na knihovně sestav nezávisí. Bez ní tisk hlásí, že není k dispozici.
        /// </summary>
        public static class ShowReport
        {
            private const string TridaSestav = "CYVETO.WinControls.Report.ShowReport";

            public static void TiskHistorie(PraAgenda agenda, string procName, string historicObjectTable, string popisObjektu, string uid, string nazevObjektu)
            {
                zavolej("TiskHistorie", new[] { typeof(PraAgenda), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) },
                    agenda, procName, historicObjectTable, popisObjektu, uid, nazevObjektu);
            }

            public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma seznam, PraAgenda agenda, string sReportFileName, bool bGeneralTemplate,
                bool bZobrazitVsechnySloupce, bool bOrientationPortrail, bool bZobrazitMoznosti, DataTable dt, bool bgrid, string ceskyVyraz,
                string jmenoSestavy, string titulek, string titulekPopis, EventHandler poTisku, string[] summaryFields)
            {
                zavolej("ReportGrid", new[] { typeof(ISeznamSCudlySeVsemaVlastnostma), typeof(PraAgenda), typeof(string), typeof(bool), typeof(bool), typeof(bool),
                    typeof(bool), typeof(DataTable), typeof(bool), typeof(string), typeof(string), typeof(string), typeof(string), typeof(EventHandler), typeof(string[]) },
                    seznam, agenda, sReportFileName, bGeneralTemplate, bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti, dt, bgrid,
                    ceskyVyraz, jmenoSestavy, titulek, titulekPopis, poTisku, summaryFields);
            }

            /// <summary>Metoda s danými typy parametrů (a případně dalšími volitelnými, ty dostanou výchozí hodnotu).</summary>
            private static void zavolej(string metoda, Type[] typy, params object[] argumenty)
            {
                // GetType returns null when no type of that name is in this assembly; m then stays
                // null and the call fails below.
                Type trida = typeof(CYVETOAplication).Assembly.GetType(TridaSestav);
                // A method matches only if its first parameters have exactly the types in typy, in
                // order, and every further parameter is optional. For example, six types match a
                // seven-parameter method whose last parameter is optional. The first match in
                // GetMethods order is taken.
                MethodInfo m = trida == null ? null : trida.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(x => x.Name == metoda
                    && x.GetParameters().Length >= typy.Length && x.GetParameters().Skip(typy.Length).All(p => p.IsOptional)
                    && x.GetParameters().Take(typy.Length).Select(p => p.ParameterType).SequenceEqual(typy));
                if (m == null)
                    throw new NotSupportedException("Tisk sestav (" + TridaSestav + "." + metoda + ") není v této aplikaci k dispozici.");
                try
                {
                    // Each extra parameter receives Type.Missing, so Invoke uses its default
                    // value; fifteen arguments for a sixteen-parameter method add one.
                    m.Invoke(null, argumenty.Concat(Enumerable.Repeat(Type.Missing, m.GetParameters().Length - typy.Length)).ToArray());
                }
                catch (TargetInvocationException ex)
                {
                    // The report method's own exception is rethrown without the reflection
                    // wrapper, though its stack trace restarts here.
                    throw ex.InnerException;
                }
            }
        }
    }
}
