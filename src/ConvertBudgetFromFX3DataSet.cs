// Hand-written typed DataSet for the budget conversion, in the style of Visual Studio's generated
// typed DataSet code but holding only the members the conversion uses.
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	/// <summary>Typed DataSet holding the source company information (CPNYINFO).</summary>
	[Serializable]
	[DesignerCategory("code")]
	public partial class ConvertBudgetFromFX3DataSet : DataSet
	{
		private CPNYINFODataTable tableCPNYINFO;

		public ConvertBudgetFromFX3DataSet()
		{
			// BeginInit and EndInit bracket InitClass, so the table is created and added within
			// one initialization of the DataSet.
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		public CPNYINFODataTable CPNYINFO
		{
			get { return this.tableCPNYINFO; }
		}

		private void InitClass()
		{
			this.DataSetName = "ConvertBudgetFromFX3DataSet";
			// CPNYINFO declares no key or unique column, so enforcing constraints checks nothing
			// in this table.
			this.EnforceConstraints = true;
			this.tableCPNYINFO = new CPNYINFODataTable();
			this.Tables.Add(this.tableCPNYINFO);
		}

		/// <summary>The CPNYINFO table: only its KMTBASTS_DAT column.</summary>
		public partial class CPNYINFODataTable : DataTable
		{
			private DataColumn columnKMTBASTS_DAT;

			public CPNYINFODataTable()
			{
				this.TableName = "CPNYINFO";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public DataColumn KMTBASTS_DATColumn
			{
				get { return this.columnKMTBASTS_DAT; }
			}

			public int Count
			{
				get { return this.Rows.Count; }
			}

			/// <summary>
			/// The cast holds because NewRowFromBuilder makes every row of this table a
			/// CPNYINFORow. An index outside 0 to Count-1 throws from the Rows collection.
			/// </summary>
			public CPNYINFORow this[int index]
			{
				get { return (CPNYINFORow)this.Rows[index]; }
			}

			/// <summary>
			/// DataTable.Clone and Copy create the new table through this method, so a copy is
			/// again a CPNYINFODataTable with the same column.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new CPNYINFODataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new CPNYINFORow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(CPNYINFORow);
			}

			private void InitClass()
			{
				// The byte[] column has no default. A row filled from the database holds either
				// the stored bytes or DBNull when the value is NULL.
				this.columnKMTBASTS_DAT = new DataColumn("KMTBASTS_DAT", typeof(byte[]), null, MappingType.Element);
				this.Columns.Add(this.columnKMTBASTS_DAT);
			}
		}

		/// <summary>A row of the CPNYINFO table.</summary>
		public partial class CPNYINFORow : DataRow
		{
			private CPNYINFODataTable tableCPNYINFO;

			internal CPNYINFORow(DataRowBuilder rb) : base(rb)
			{
				// The owning table is cached once, so the property below reaches its column
				// without casting Table on every access.
				this.tableCPNYINFO = (CPNYINFODataTable)this.Table;
			}

			public byte[] KMTBASTS_DAT
			{
				get
				{
					// Casting DBNull to byte[] throws InvalidCastException, which is rethrown as
					// StrongTypingException with the original inside. A NULL KMTBASTS_DAT must
					// therefore be tested with IsNull on the column rather than by reading this
					// property.
					try
					{
						return (byte[])this[this.tableCPNYINFO.KMTBASTS_DATColumn];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("テーブル 'CPNYINFO' にある列 'KMTBASTS_DAT' の値は DBNull です。", e);
					}
				}
				set { this[this.tableCPNYINFO.KMTBASTS_DATColumn] = value; }
			}
		}
	}
}

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3.ConvertBudgetFromFX3DataSetTableAdapters
{
	/// <summary>Reads KMTBASTS_DAT from the FX3 work database's CPNYINFO.</summary>
	[DesignerCategory("code")]
	public partial class CPNYINFOTableAdapter : SELROTEC.CSharp.Standard.LaxTableAdapter
	{
		private SqlDataAdapter _adapter;
		private SqlConnection _connection;
		private SqlCommand[] _commandCollection;
		private bool _clearBeforeFill;

		public CPNYINFOTableAdapter()
		{
			this.ClearBeforeFill = true;
		}

		private SqlDataAdapter Adapter
		{
			// The adapter is created on first use. Fill reaches it only through this property.
			get { if (this._adapter == null) { this.InitAdapter(); } return this._adapter; }
		}

		internal SqlConnection Connection
		{
			get { return this._connection; }
			// Reading CommandCollection here builds the SELECT command if it does not exist yet.
			// Because _connection is assigned first, InitCommandCollection already gives the
			// command the new connection, and the loop then sets it again.
			set
			{
				this._connection = value;
				for (int i = 0; i < this.CommandCollection.Length; i++)
				{
					if (this.CommandCollection[i] != null)
					{
						this.CommandCollection[i].Connection = value;
					}
				}
			}
		}

		protected SqlCommand[] CommandCollection
		{
			get { if (this._commandCollection == null) { this.InitCommandCollection(); } return this._commandCollection; }
		}

		public bool ClearBeforeFill { get { return this._clearBeforeFill; } set { this._clearBeforeFill = value; } }

		private void InitAdapter()
		{
			this._adapter = new SqlDataAdapter();
			DataTableMapping tableMapping = new DataTableMapping();
			// SqlDataAdapter.Fill names its first result set "Table". This mapping sends that
			// result and its single column into CPNYINFO.
			tableMapping.SourceTable = "Table";
			tableMapping.DataSetTable = "CPNYINFO";
			tableMapping.ColumnMappings.Add("KMTBASTS_DAT", "KMTBASTS_DAT");
			this._adapter.TableMappings.Add(tableMapping);
		}

		private void InitCommandCollection()
		{
			this._commandCollection = new SqlCommand[1];
			this._commandCollection[0] = new SqlCommand();
			this._commandCollection[0].Connection = this.Connection;
			// The query returns KMTBASTS_DAT for every CPNYINFO row, so Fill adds one table row
			// per database row.
			this._commandCollection[0].CommandText = "SELECT KMTBASTS_DAT FROM CPNYINFO";
			this._commandCollection[0].CommandType = CommandType.Text;
		}

		public virtual int Fill(ConvertBudgetFromFX3DataSet.CPNYINFODataTable dataTable)
		{
			// SelectCommand is reassigned on every call. ClearBeforeFill is true from the
			// constructor, so old rows are removed first. Without that, repeated fills would
			// append copies, because the table has no key to merge on. The result is the number of
			// rows Fill added.
			this.Adapter.SelectCommand = this.CommandCollection[0];
			if (this.ClearBeforeFill)
			{
				dataTable.Clear();
			}
			return this.Adapter.Fill(dataTable);
		}

		/// <summary>Uses the given connection (the FX3 work database) for every command.</summary>
		public void SetTableAdapterConnection(SqlConnection connection)
		{
			// Call this before Fill, because the select command's connection comes only from here
			// and the adapter cannot run the command without one.
			this.Connection = connection;
		}

		/// <summary>Applies the SQL command timeout setting.</summary>
		public void SetCommandTimeout()
		{
			this.CommandTimeout = ConvertDBConnectionInfo.GetSqlTimeout();
		}
	}
}
