using CYVETO.Prizpusobeni;
using CYVETO.MileRio;
using System;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Pomocná třída pro zjednodušení vytvoření objektu pro zobrazení seznamu
    /// pro agendy.
    /// </summary>
    public class CYVETOAgendaGridGenerator
    {
        /// <summary>
        /// Instance generatoru
        /// </summary>
        static CYVETOAgendaGridGenerator generatorInstance = new CYVETOAgendaGridGenerator();

        /// <summary>
        /// Statická továrna, která slouží pro vytváření seznamu do agend (např. AGD01)
        /// </summary>
        private IAgendaGridFactory _agendaGridFactory = null;

        /// <summary>
        /// Soubkromý konstruktor, aby jedinečná instance byla vytvářena pouze
        /// v rámci této třídy
        /// </summary>
        private CYVETOAgendaGridGenerator()
        {
        }

        /// <summary>
        /// Nastavení objektu, který má vytvářen seznamy do agend - toto je nezbytné pro myControls,
        /// kde třídy jsou implementovány, ale aplikace je nevyužívá.
        /// </summary>
        /// <param name="agendaGridFactory">Statická továrna</param>
        public static void SetAgendaGridFactory(IAgendaGridFactory agendaGridFactory)
        {
            // Replaces any factory already chosen; later grid requests use this one.
            generatorInstance._agendaGridFactory = agendaGridFactory;
        }

        /// <summary>
        /// Vrátí objekt, ve kterém je zobrazena standardní agenda AGD01.
        /// 
        /// lze použít i pro WPF Agendy
        /// </summary>
        /// <returns>Seznam pro AGD01</returns>
        public static IDataGridProAgendu CreateAgendaGrid()
        {
            return generatorInstance.agendaGridFactory.CreateAgendaGrid();
        }

        /// <summary>
        /// Tato metoda slouží pro vytvoření seznamu v naší agendě
        /// 
        /// lze použít i pro WPF Agendy
        /// </summary>
        /// <param name="praAgenda">Aktuální otevřená agenda</param>
        /// <returns>Seznam pro zadanou agendu (AGD01 pro agendu = null)</returns>
        public static IDataGridProAgendu CreateAgendaGrid(object praAgenda)
        {
            return generatorInstance.agendaGridFactory.CreateAgendaGrid(praAgenda);
        }

        /// <summary>
        /// Továrna na třídy, které zajišťují vytváření seznamu do agendy.
        /// 
        /// defaultně je defaultní továrna
        /// </summary>
        /// <value>Třída pro vytváření seznamů pro agendu</value>
        private IAgendaGridFactory agendaGridFactory
        {
            get
            {
                // The first read picks the factory and caches it through SetAgendaGridFactory, so
                // the interface type and stored setting are evaluated only once per process. A
                // factory set earlier by SetAgendaGridFactory skips this choice entirely.
                if (_agendaGridFactory == null)
                {
                    IAgendaGridFactory res = null;
                    
                    // Both WPF interface types always get the C1 grid; the stored setting is not
                    // consulted for them.
                    if (CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.CYVETO_WPF || CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.CYVETO_WPF_TOUCH) 
                    {
                        res = getC1Factory();
                    } 
                    else if (CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.CYVETO_MFC)
                    {
                        res = getDevExpressFactory();
                        
                        // The MIVEZO_C1Grid setting is parsed only when exactly one row exists, so a
                        // missing key keeps DevExpress; a value bool.Parse cannot read throws
                        // here.
                        if (CYVETODataCommunication.GetResultRowCountFromDataStore("cParametry", Session.Current.ID, " HL.[klic] = 'MIVEZO_C1Grid' ", null) == 1)
                        {
                            if (bool.Parse(cParametry.DejHodnotu("MIVEZO_C1Grid", Session.Current.ID, "")))
                                res = getC1Factory();
                        }
                    }
                    else
                    {
                        res = getDevExpressFactory();
                    }

                    // Storing through the setter keeps one path for both the injected and the
                    // chosen factory.
                    SetAgendaGridFactory(res);
                }

                return _agendaGridFactory;
            }
        }

        /// <summary>
        /// Inicializuje továrnu pro C1 ovládací prvky
        /// </summary>
        /// <returns></returns>
        static IAgendaGridFactory getC1Factory()
        {
            // The factory is loaded by assembly and type name at run time, so the XAMLControls
            // assembly must be loadable and the type must implement IAgendaGridFactory, or the
            // cast or load throws.
            return (IAgendaGridFactory)Activator.CreateInstance("XAMLControls", "CYVETO.XAMLControls.Prizpusobeni.C1AgendaGridFactory").Unwrap();
        }

        /// <summary>
        /// Inicializuje továrnu pro Dev express ovládací prvky
        /// Tovární metoda
        /// </summary>
        /// <returns></returns>
        private static IAgendaGridFactory getDevExpressFactory()
        {
            // Same late binding as the C1 factory, against the WinControls assembly.
            return (IAgendaGridFactory)Activator.CreateInstance("WinControls", "CYVETO.WinControls.Prizpusobeni.DevExpressAgendaGridFactory").Unwrap();
        }
    }
}
