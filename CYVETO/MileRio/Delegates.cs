namespace CYVETO.MileRio
{
    /// <summary>
    /// Delegát administrativy pro odchycení události nad agendou - agendaRow
    /// </summary>
    /// <param name="uid">ID agendyRow</param>
    /// <param name="agenda">agendyRow</param>
    public delegate void AgendaClickDelegate(string uid, IDefiniceAgendy agenda);

    /// <summary>
    /// Carries only the id of the clicked item, without the agenda object.
    /// </summary>
    public delegate void StringClickDelegate(string uid);
}
