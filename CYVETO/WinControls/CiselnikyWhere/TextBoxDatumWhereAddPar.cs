namespace CYVETO.WinControls.CiselnikyWhere
{
	public class TextBoxDatumWhereAddPar:TextBoxDatumWhere
	{
		public TextBoxDatumWhereAddPar()
		{
			this.NastavOperatory(new[] { ">", "between" }, "<", "");
		}

		/// <summary>
		/// Nemá vliv. neodebírá se out po between
		/// </summary>
		public override bool ZobrazitOperatorVycet
		{
			get
			{
				return true;
			}
			// Ignored, keeping the constructor's operator list.
			set
			{
				;
			}
		}

		/// <summary>
		/// Vždy musí být true.
		/// </summary>
		public override bool ModAddParams
		{
			// Always true, so inherited VratVyrazWhere returns null; the filter goes only through
			// PridejAddParams.
			get
			{
				return true;
			}
			set
			{
				base.ModAddParams = value;
			}
		}
	}
}
