namespace CYVETO.Prizpusobeni {

	/// <summary>
	/// Interface pro test poskytnutí mého DataGridu agendě.
	/// </summary>
	public interface IGetDataGridProAgendu {
		/// <summary>
		/// The agenda object is passed untyped.
		/// </summary>
		IDataGridProAgendu GetDataGridProAgendu(object _praAgenda);
	}
}
