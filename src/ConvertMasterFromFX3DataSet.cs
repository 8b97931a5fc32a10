// Hand-written typed DataSet for the master conversion, in the style of Visual Studio's generated
// typed DataSet code but holding only the members the conversion uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	/// <summary>Typed DataSet holding the users (F_M_USER) and the audit settings read from the audit CSV.</summary>
	[Serializable]
	[DesignerCategory("code")]
	public partial class ConvertMasterFromFX3DataSet : DataSet
	{
		private F_M_USERDataTable tableF_M_USER;
		private F_M_AUDTIMPDataTable tableF_M_AUDTIMP;
		private F_M_AUDTMONTHLYDataTable tableF_M_AUDTMONTHLY;

		public ConvertMasterFromFX3DataSet()
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		public F_M_USERDataTable F_M_USER
		{
			get { return this.tableF_M_USER; }
		}

		public F_M_AUDTIMPDataTable F_M_AUDTIMP
		{
			get { return this.tableF_M_AUDTIMP; }
		}

		public F_M_AUDTMONTHLYDataTable F_M_AUDTMONTHLY
		{
			get { return this.tableF_M_AUDTMONTHLY; }
		}

		private void InitClass()
		{
			this.DataSetName = "ConvertMasterFromFX3DataSet";
			// Each table below sets a primary key. With constraints enforced, adding a row whose
			// key is already present throws ConstraintException at Rows.Add.
			this.EnforceConstraints = true;
			this.tableF_M_USER = new F_M_USERDataTable();
			this.Tables.Add(this.tableF_M_USER);
			this.tableF_M_AUDTIMP = new F_M_AUDTIMPDataTable();
			this.Tables.Add(this.tableF_M_AUDTIMP);
			this.tableF_M_AUDTMONTHLY = new F_M_AUDTMONTHLYDataTable();
			this.Tables.Add(this.tableF_M_AUDTMONTHLY);
		}

		/// <summary>Reads a column value as generated row properties do: DBNull throws StrongTypingException.</summary>
		private static T GetValue<T>(DataRow row, DataColumn column)
		{
			try
			{
				return (T)row[column];
			}
			catch (InvalidCastException e)
			{
				throw new StrongTypingException("テーブル '" + column.Table.TableName + "' にある列 '" + column.ColumnName + "' の値は DBNull です。", e);
			}
		}

		/// <summary>
		/// Columns get no default value and are appended in call order. The positional ItemArray in
		/// the Add…Row methods relies on that order.
		/// </summary>
		private static DataColumn AddColumn(DataTable table, string name, Type type)
		{
			DataColumn column = new DataColumn(name, type, null, MappingType.Element);
			table.Columns.Add(column);
			return column;
		}

		/// <summary>The F_M_USER table (user code, system user flag, password).</summary>
		public partial class F_M_USERDataTable : DataTable
		{
			private DataColumn columnCD_USER;
			private DataColumn columnIS_SYSTEMUSER;
			private DataColumn columnPWD;

			public F_M_USERDataTable()
			{
				this.TableName = "F_M_USER";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public DataColumn CD_USERColumn { get { return this.columnCD_USER; } }
			public DataColumn IS_SYSTEMUSERColumn { get { return this.columnIS_SYSTEMUSER; } }
			public DataColumn PWDColumn { get { return this.columnPWD; } }

			protected override DataTable CreateInstance() { return new F_M_USERDataTable(); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new F_M_USERRow(builder); }
			protected override Type GetRowType() { return typeof(F_M_USERRow); }

			private void InitClass()
			{
				this.columnCD_USER = AddColumn(this, "CD_USER", typeof(string));
				this.columnIS_SYSTEMUSER = AddColumn(this, "IS_SYSTEMUSER", typeof(int));
				this.columnPWD = AddColumn(this, "PWD", typeof(string));
				// CD_USER may not be null and is the key. The adapter's DELETE and UPDATE find the
				// stored row by its original value.
				this.columnCD_USER.AllowDBNull = false;
				this.PrimaryKey = new DataColumn[] { this.columnCD_USER };
			}
		}

		/// <summary>The audit important-account rows, one per CSV line (the account columns are stored in F_M_AUDITACCT).</summary>
		public partial class F_M_AUDTIMPDataTable : DataTable, IEnumerable<F_M_AUDTIMPRow>
		{
			private DataColumn columnSEQ_AUDTIMP;
			private DataColumn columnSEQ_AUDTIMPACCT1;
			private DataColumn columnCD_ACCT1;
			private DataColumn columnPOS_DISP1;
			private DataColumn columnSEQ_AUDTIMPACCT2;
			private DataColumn columnCD_ACCT2;
			private DataColumn columnPOS_DISP2;

			public F_M_AUDTIMPDataTable()
			{
				this.TableName = "F_M_AUDTIMP";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public DataColumn SEQ_AUDTIMPColumn { get { return this.columnSEQ_AUDTIMP; } }
			public DataColumn SEQ_AUDTIMPACCT1Column { get { return this.columnSEQ_AUDTIMPACCT1; } }
			public DataColumn CD_ACCT1Column { get { return this.columnCD_ACCT1; } }
			public DataColumn POS_DISP1Column { get { return this.columnPOS_DISP1; } }
			public DataColumn SEQ_AUDTIMPACCT2Column { get { return this.columnSEQ_AUDTIMPACCT2; } }
			public DataColumn CD_ACCT2Column { get { return this.columnCD_ACCT2; } }
			public DataColumn POS_DISP2Column { get { return this.columnPOS_DISP2; } }

			/// <summary>
			/// Values go in by position, in InitClass column order: the five name and amount
			/// columns first, then SEQ_AUDTIMP and both account triples. The parameter order
			/// matches that. The new row is in the Added state, so the adapter's Update inserts it,
			/// and a repeated SEQ_AUDTIMP throws at Rows.Add.
			/// </summary>
			public F_M_AUDTIMPRow AddF_M_AUDTIMPRow(string NM_AUDTIMP, int IS_AMNT1, decimal AMNT1, int IS_AMNT2, decimal AMNT2, int SEQ_AUDTIMP, int SEQ_AUDTIMPACCT1, string CD_ACCT1, int POS_DISP1, int SEQ_AUDTIMPACCT2, string CD_ACCT2, int POS_DISP2)
			{
				F_M_AUDTIMPRow rowF_M_AUDTIMPRow = (F_M_AUDTIMPRow)this.NewRow();
				object[] columnValuesArray = new object[] {
					NM_AUDTIMP, IS_AMNT1, AMNT1, IS_AMNT2, AMNT2, SEQ_AUDTIMP,
					SEQ_AUDTIMPACCT1, CD_ACCT1, POS_DISP1, SEQ_AUDTIMPACCT2, CD_ACCT2, POS_DISP2};
				rowF_M_AUDTIMPRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowF_M_AUDTIMPRow);
				return rowF_M_AUDTIMPRow;
			}

			/// <summary>
			/// Yields the rows in Rows order, cast to the typed row, so foreach over the table
			/// gives F_M_AUDTIMPRow directly.
			/// </summary>
			public IEnumerator<F_M_AUDTIMPRow> GetEnumerator()
			{
				foreach (DataRow row in this.Rows)
				{
					yield return (F_M_AUDTIMPRow)row;
				}
			}

			IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }

			protected override DataTable CreateInstance() { return new F_M_AUDTIMPDataTable(); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new F_M_AUDTIMPRow(builder); }
			protected override Type GetRowType() { return typeof(F_M_AUDTIMPRow); }

			private void InitClass()
			{
				// These five columns keep no field, because they are only reached by name, through
				// the adapter's mapping and parameters.
				AddColumn(this, "NM_AUDTIMP", typeof(string));
				AddColumn(this, "IS_AMNT1", typeof(int));
				AddColumn(this, "AMNT1", typeof(decimal));
				AddColumn(this, "IS_AMNT2", typeof(int));
				AddColumn(this, "AMNT2", typeof(decimal));
				this.columnSEQ_AUDTIMP = AddColumn(this, "SEQ_AUDTIMP", typeof(int));
				this.columnSEQ_AUDTIMPACCT1 = AddColumn(this, "SEQ_AUDTIMPACCT1", typeof(int));
				this.columnCD_ACCT1 = AddColumn(this, "CD_ACCT1", typeof(string));
				this.columnPOS_DISP1 = AddColumn(this, "POS_DISP1", typeof(int));
				this.columnSEQ_AUDTIMPACCT2 = AddColumn(this, "SEQ_AUDTIMPACCT2", typeof(int));
				this.columnCD_ACCT2 = AddColumn(this, "CD_ACCT2", typeof(string));
				this.columnPOS_DISP2 = AddColumn(this, "POS_DISP2", typeof(int));
				this.columnSEQ_AUDTIMP.AllowDBNull = false;
				this.PrimaryKey = new DataColumn[] { this.columnSEQ_AUDTIMP };
			}
		}

		/// <summary>The audit monthly-transaction rows, one per CSV line.</summary>
		public partial class F_M_AUDTMONTHLYDataTable : DataTable
		{
			private DataColumn columnSEQ_AUDTMONTHLY;

			public F_M_AUDTMONTHLYDataTable()
			{
				this.TableName = "F_M_AUDTMONTHLY";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			/// <summary>
			/// Values are placed by position, so the argument order must follow InitClass, with
			/// SEQ_AUDTMONTHLY last. The row is added in the Added state for the adapter to insert.
			/// </summary>
			public F_M_AUDTMONTHLYRow AddF_M_AUDTMONTHLYRow(int IS_DEBIT, string CD_DEBITACCT, int CD_DEBITAUXACCT, string NM_DEBIT, int IS_CREDIT, string CD_CREDITACCT, int CD_CREDITAUXACCT, string NM_CREDIT, int SEQ_AUDTMONTHLY)
			{
				F_M_AUDTMONTHLYRow rowF_M_AUDTMONTHLYRow = (F_M_AUDTMONTHLYRow)this.NewRow();
				object[] columnValuesArray = new object[] {
					IS_DEBIT, CD_DEBITACCT, CD_DEBITAUXACCT, NM_DEBIT,
					IS_CREDIT, CD_CREDITACCT, CD_CREDITAUXACCT, NM_CREDIT, SEQ_AUDTMONTHLY};
				rowF_M_AUDTMONTHLYRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowF_M_AUDTMONTHLYRow);
				return rowF_M_AUDTMONTHLYRow;
			}

			protected override DataTable CreateInstance() { return new F_M_AUDTMONTHLYDataTable(); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new F_M_AUDTMONTHLYRow(builder); }
			protected override Type GetRowType() { return typeof(F_M_AUDTMONTHLYRow); }

			private void InitClass()
			{
				// Only the key column keeps a field, and its field exists only to build the
				// primary key.
				AddColumn(this, "IS_DEBIT", typeof(int));
				AddColumn(this, "CD_DEBITACCT", typeof(string));
				AddColumn(this, "CD_DEBITAUXACCT", typeof(int));
				AddColumn(this, "NM_DEBIT", typeof(string));
				AddColumn(this, "IS_CREDIT", typeof(int));
				AddColumn(this, "CD_CREDITACCT", typeof(string));
				AddColumn(this, "CD_CREDITAUXACCT", typeof(int));
				AddColumn(this, "NM_CREDIT", typeof(string));
				this.columnSEQ_AUDTMONTHLY = AddColumn(this, "SEQ_AUDTMONTHLY", typeof(int));
				this.columnSEQ_AUDTMONTHLY.AllowDBNull = false;
				this.PrimaryKey = new DataColumn[] { this.columnSEQ_AUDTMONTHLY };
			}
		}

		/// <summary>A row of the F_M_USER table.</summary>
		public partial class F_M_USERRow : DataRow
		{
			private F_M_USERDataTable tableF_M_USER;

			internal F_M_USERRow(DataRowBuilder rb) : base(rb)
			{
				this.tableF_M_USER = (F_M_USERDataTable)this.Table;
			}

			public int IS_SYSTEMUSER
			{
				// Reading this property throws StrongTypingException when the stored value is
				// NULL.
				get { return GetValue<int>(this, this.tableF_M_USER.IS_SYSTEMUSERColumn); }
				set { this[this.tableF_M_USER.IS_SYSTEMUSERColumn] = value; }
			}

			public string PWD
			{
				get { return GetValue<string>(this, this.tableF_M_USER.PWDColumn); }
				// Setting a value marks the row Modified. F_M_USERTableAdapter.Update then runs
				// its UPDATE, which writes PWD only.
				set { this[this.tableF_M_USER.PWDColumn] = value; }
			}
		}

		/// <summary>A row of the F_M_AUDTIMP table.</summary>
		public partial class F_M_AUDTIMPRow : DataRow
		{
			private F_M_AUDTIMPDataTable tableF_M_AUDTIMP;

			internal F_M_AUDTIMPRow(DataRowBuilder rb) : base(rb)
			{
				this.tableF_M_AUDTIMP = (F_M_AUDTIMPDataTable)this.Table;
			}

			/// <summary>
			/// The properties are read-only. Their values come from AddF_M_AUDTIMPRow, and each
			/// getter throws StrongTypingException on DBNull.
			/// </summary>
			public int SEQ_AUDTIMP { get { return GetValue<int>(this, this.tableF_M_AUDTIMP.SEQ_AUDTIMPColumn); } }
			public int SEQ_AUDTIMPACCT1 { get { return GetValue<int>(this, this.tableF_M_AUDTIMP.SEQ_AUDTIMPACCT1Column); } }
			public string CD_ACCT1 { get { return GetValue<string>(this, this.tableF_M_AUDTIMP.CD_ACCT1Column); } }
			public int POS_DISP1 { get { return GetValue<int>(this, this.tableF_M_AUDTIMP.POS_DISP1Column); } }
			public int SEQ_AUDTIMPACCT2 { get { return GetValue<int>(this, this.tableF_M_AUDTIMP.SEQ_AUDTIMPACCT2Column); } }
			public string CD_ACCT2 { get { return GetValue<string>(this, this.tableF_M_AUDTIMP.CD_ACCT2Column); } }
			public int POS_DISP2 { get { return GetValue<int>(this, this.tableF_M_AUDTIMP.POS_DISP2Column); } }
		}

		/// <summary>A row of the F_M_AUDTMONTHLY table.</summary>
		public partial class F_M_AUDTMONTHLYRow : DataRow
		{
			/// <summary>
			/// The row type adds no properties. Its values are set only through ItemArray in
			/// AddF_M_AUDTMONTHLYRow.
			/// </summary>
			internal F_M_AUDTMONTHLYRow(DataRowBuilder rb) : base(rb)
			{
			}
		}
	}
}

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3.ConvertMasterFromFX3DataSetTableAdapters
{
	/// <summary>Builds the commands and parameters of this file's table adapters as generated code spells them out.</summary>
	internal static class CommandFactory
	{
		/// <summary>
		/// The connection may still be null here. SetConnection assigns it later to the adapter's
		/// commands and to the command collection.
		/// </summary>
		internal static SqlCommand Create(SqlConnection connection, string commandText, params SqlParameter[] parameters)
		{
			SqlCommand command = new SqlCommand();
			command.Connection = connection;
			command.CommandText = commandText;
			command.CommandType = CommandType.Text;
			command.Parameters.AddRange(parameters);
			return command;
		}

		/// <summary>A parameter @sourceColumn bound to the current value of sourceColumn.</summary>
		internal static SqlParameter Current(string sourceColumn, SqlDbType type)
		{
			// Size 0 leaves the size to be inferred from each value. The parameter reads the row's
			// current value of the column, so Current("PWD", NVarChar) gives @PWD, filled from
			// each row's present PWD.
			return new SqlParameter("@" + sourceColumn, type, 0, ParameterDirection.Input, 0, 0, sourceColumn, DataRowVersion.Current, false, null, "", "", "");
		}

		/// <summary>The @Original_ parameter bound to the original value of sourceColumn.</summary>
		internal static SqlParameter Original(string sourceColumn, SqlDbType type)
		{
			// The parameter reads the value the row held when it was filled or last accepted. An
			// UPDATE or DELETE therefore still finds the stored row after its key has changed in
			// memory.
			return new SqlParameter("@Original_" + sourceColumn, type, 0, ParameterDirection.Input, 0, 0, sourceColumn, DataRowVersion.Original, false, null, "", "", "");
		}

		/// <summary>One Current parameter per column, in order, followed by the given extra parameters.</summary>
		internal static SqlParameter[] Parameters(string[] columns, SqlDbType[] types, params SqlParameter[] extra)
		{
			// Names and types are paired by index, so types must be at least as long as columns.
			// For F_M_AUDTIMP, the update passes six column parameters plus @Original_SEQ_AUDTIMP,
			// giving seven in that order.
			List<SqlParameter> parameters = new List<SqlParameter>();
			for (int i = 0; i < columns.Length; i++)
			{
				parameters.Add(Current(columns[i], types[i]));
			}
			parameters.AddRange(extra);
			return parameters.ToArray();
		}

		internal static DataTableMapping Mapping(string dataSetTable, params string[] columns)
		{
			// "Table" is the name SqlDataAdapter.Fill gives its first result. Each listed column
			// maps to the DataSet column of the same name.
			DataTableMapping tableMapping = new DataTableMapping("Table", dataSetTable);
			foreach (string column in columns)
			{
				tableMapping.ColumnMappings.Add(column, column);
			}
			return tableMapping;
		}

		/// <summary>The generated Connection setter's work: the adapter's commands and the command collection.</summary>
		internal static void SetConnection(SqlDataAdapter adapter, SqlCommand[] commandCollection, SqlConnection connection)
		{
			// SelectCommand is not set here; Fill takes it from the command collection, whose
			// entries are updated in the loop below.
			if (adapter.InsertCommand != null) { adapter.InsertCommand.Connection = connection; }
			if (adapter.DeleteCommand != null) { adapter.DeleteCommand.Connection = connection; }
			if (adapter.UpdateCommand != null) { adapter.UpdateCommand.Connection = connection; }
			for (int i = 0; i < commandCollection.Length; i++)
			{
				if (commandCollection[i] != null) { commandCollection[i].Connection = connection; }
			}
		}
	}

	/// <summary>Reads F_M_USER and writes its hashed passwords back.</summary>
	[DesignerCategory("code")]
	public partial class F_M_USERTableAdapter : SELROTEC.CSharp.Standard.LaxTableAdapter
	{
		private SqlDataAdapter _adapter;
		private SqlConnection _connection;
		private SqlCommand[] _commandCollection;
		private bool _clearBeforeFill;

		public F_M_USERTableAdapter()
		{
			// Clearing before each Fill keeps repeated fills from adding rows whose CD_USER is
			// already present, which would violate the key.
			this.ClearBeforeFill = true;
		}

		private SqlDataAdapter Adapter
		{
			get { if (this._adapter == null) { this.InitAdapter(); } return this._adapter; }
		}

		internal SqlConnection Connection
		{
			get { return this._connection; }
			set
			{
				this._connection = value;
				// _connection is assigned first, so commands created lazily by Adapter or
				// CommandCollection on this same call already get the new connection.
				// SetConnection then covers commands that existed before.
				CommandFactory.SetConnection(this.Adapter, this.CommandCollection, value);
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
			this._adapter.TableMappings.Add(CommandFactory.Mapping("F_M_USER", "CD_USER", "IS_SYSTEMUSER", "PWD"));
			this._adapter.DeleteCommand = CommandFactory.Create(this.Connection,
				"DELETE FROM F_M_USER WHERE CD_USER = @Original_CD_USER",
				CommandFactory.Original("CD_USER", SqlDbType.NVarChar));
			this._adapter.InsertCommand = CommandFactory.Create(this.Connection,
				"INSERT INTO F_M_USER (CD_USER, IS_SYSTEMUSER, PWD) VALUES (@CD_USER, @IS_SYSTEMUSER, @PWD)",
				CommandFactory.Current("CD_USER", SqlDbType.NVarChar),
				CommandFactory.Current("IS_SYSTEMUSER", SqlDbType.Int),
				CommandFactory.Current("PWD", SqlDbType.NVarChar));
			// The UPDATE writes PWD only, so a changed IS_SYSTEMUSER on a modified row is not
			// saved. The row is found by its original CD_USER.
			this._adapter.UpdateCommand = CommandFactory.Create(this.Connection,
				"UPDATE F_M_USER SET PWD = @PWD WHERE CD_USER = @Original_CD_USER",
				CommandFactory.Current("PWD", SqlDbType.NVarChar),
				CommandFactory.Original("CD_USER", SqlDbType.NVarChar));
		}

		private void InitCommandCollection()
		{
			this._commandCollection = new SqlCommand[] {
				CommandFactory.Create(this.Connection, "SELECT CD_USER, IS_SYSTEMUSER, PWD FROM F_M_USER")};
		}

		public virtual int Fill(ConvertMasterFromFX3DataSet.F_M_USERDataTable dataTable)
		{
			// Fill assigns SelectCommand on every call, then clears the table when ClearBeforeFill
			// is true, and returns the number of rows added.
			this.Adapter.SelectCommand = this.CommandCollection[0];
			if (this.ClearBeforeFill)
			{
				dataTable.Clear();
			}
			return this.Adapter.Fill(dataTable);
		}

		/// <summary>
		/// Each Added, Modified or Deleted row runs the INSERT, UPDATE or DELETE built in
		/// InitAdapter, and unchanged rows are skipped. The result is the number of rows affected.
		/// </summary>
		public virtual int Update(ConvertMasterFromFX3DataSet.F_M_USERDataTable dataTable)
		{
			return this.Adapter.Update(dataTable);
		}

		public void SetTableAdapterConnection(SqlConnection connection)
		{
			// This must run before Fill or Update. It is also the call that builds the adapter and
			// the select command, through the Connection setter.
			this.Connection = connection;
		}

		public void SetCommandTimeout()
		{
			this.CommandTimeout = ConvertDBConnectionInfo.GetSqlTimeout();
		}
	}

	/// <summary>Writes F_M_AUDTIMP rows and their accounts (F_M_AUDITACCT).</summary>
	[DesignerCategory("code")]
	public partial class F_M_AUDTIMPTableAdapter : SELROTEC.CSharp.Standard.LaxTableAdapter
	{
		/// <summary>The stored F_M_AUDTIMP columns and their parameter types.</summary>
		private static readonly string[] Columns = { "SEQ_AUDTIMP", "NM_AUDTIMP", "IS_AMNT1", "AMNT1", "IS_AMNT2", "AMNT2" };
		private static readonly SqlDbType[] Types = { SqlDbType.Int, SqlDbType.NVarChar, SqlDbType.Int, SqlDbType.Decimal, SqlDbType.Int, SqlDbType.Decimal };

		private SqlDataAdapter _adapter;
		private SqlConnection _connection;
		private SqlCommand[] _commandCollection;

		private SqlDataAdapter Adapter
		{
			get { if (this._adapter == null) { this.InitAdapter(); } return this._adapter; }
		}

		internal SqlConnection Connection
		{
			get { return this._connection; }
			set
			{
				this._connection = value;
				CommandFactory.SetConnection(this.Adapter, this.CommandCollection, value);
			}
		}

		protected SqlCommand[] CommandCollection
		{
			get { if (this._commandCollection == null) { this.InitCommandCollection(); } return this._commandCollection; }
		}

		private void InitAdapter()
		{
			this._adapter = new SqlDataAdapter();
			this._adapter.TableMappings.Add(CommandFactory.Mapping("F_M_AUDTIMP", Columns));
			this._adapter.DeleteCommand = CommandFactory.Create(this.Connection,
				"DELETE FROM F_M_AUDTIMP WHERE SEQ_AUDTIMP = @Original_SEQ_AUDTIMP",
				CommandFactory.Original("SEQ_AUDTIMP", SqlDbType.Int));
			this._adapter.InsertCommand = CommandFactory.Create(this.Connection,
				"INSERT INTO F_M_AUDTIMP (SEQ_AUDTIMP, NM_AUDTIMP, IS_AMNT1, AMNT1, IS_AMNT2, AMNT2) VALUES (@SEQ_AUDTIMP, @NM_AUDTIMP, @IS_AMNT1, @AMNT1, @IS_AMNT2, @AMNT2)",
				CommandFactory.Parameters(Columns, Types));
			// SEQ_AUDTIMP is written as well and the row is located by its original value, so a
			// key changed in memory is moved in the database.
			this._adapter.UpdateCommand = CommandFactory.Create(this.Connection,
				"UPDATE F_M_AUDTIMP SET SEQ_AUDTIMP = @SEQ_AUDTIMP, NM_AUDTIMP = @NM_AUDTIMP, IS_AMNT1 = @IS_AMNT1, AMNT1 = @AMNT1, IS_AMNT2 = @IS_AMNT2, AMNT2 = @AMNT2 WHERE SEQ_AUDTIMP = @Original_SEQ_AUDTIMP",
				CommandFactory.Parameters(Columns, Types, CommandFactory.Original("SEQ_AUDTIMP", SqlDbType.Int)));
		}

		private void InitCommandCollection()
		{
			// Index 0 is the SELECT and index 1 the F_M_AUDITACCT insert. The insert's parameters
			// are built in the order SEQ_AUDTIMP, SEQ_AUDTIMPACCT, CD_ACCT, POS_DISP, which is the
			// order InsertQueryF_M_AUDITACCT fills by position.
			this._commandCollection = new SqlCommand[] {
				CommandFactory.Create(this.Connection, "SELECT SEQ_AUDTIMP, NM_AUDTIMP, IS_AMNT1, AMNT1, IS_AMNT2, AMNT2 FROM F_M_AUDTIMP"),
				CommandFactory.Create(this.Connection,
					"INSERT INTO F_M_AUDITACCT (SEQ_AUDTIMP, SEQ_AUDTIMPACCT, CD_ACCT, POS_DISP) VALUES (@SEQ_AUDTIMP, @SEQ_AUDTIMPACCT, @CD_ACCT, @POS_DISP)",
					CommandFactory.Parameters(
						new string[] { "SEQ_AUDTIMP", "SEQ_AUDTIMPACCT", "CD_ACCT", "POS_DISP" },
						new SqlDbType[] { SqlDbType.Int, SqlDbType.Int, SqlDbType.NVarChar, SqlDbType.Int }))};
		}

		public virtual int Update(ConvertMasterFromFX3DataSet.F_M_AUDTIMPDataTable dataTable)
		{
			return this.Adapter.Update(dataTable);
		}

		public virtual int InsertQueryF_M_AUDITACCT(int SEQ_AUDTIMP, int SEQ_AUDTIMPACCT, string CD_ACCT, int POS_DISP)
		{
			// A parameter whose Value is null counts as not supplied. A null CD_ACCT is therefore
			// sent as DBNull so that NULL is stored instead.
			SqlCommand command = this.CommandCollection[1];
			command.Parameters[0].Value = SEQ_AUDTIMP;
			command.Parameters[1].Value = SEQ_AUDTIMPACCT;
			if (CD_ACCT == null)
			{
				command.Parameters[2].Value = DBNull.Value;
			}
			else
			{
				command.Parameters[2].Value = CD_ACCT;
			}
			command.Parameters[3].Value = POS_DISP;
			// The connection is opened only when it is not already open, and closed afterwards
			// only when it was Closed before. A connection the caller keeps open therefore stays
			// open across many inserts. SetTableAdapterConnection must have run first; otherwise
			// command.Connection is null and this line throws.
			ConnectionState previousConnectionState = command.Connection.State;
			if ((command.Connection.State & ConnectionState.Open) != ConnectionState.Open)
			{
				command.Connection.Open();
			}
			int returnValue;
			try
			{
				returnValue = command.ExecuteNonQuery();
			}
			finally
			{
				if (previousConnectionState == ConnectionState.Closed)
				{
					command.Connection.Close();
				}
			}
			// The result is the row count from ExecuteNonQuery, 1 for a single successful insert.
			return returnValue;
		}

		public void SetTableAdapterConnection(SqlConnection connection)
		{
			this.Connection = connection;
		}

		public void SetCommandTimeout()
		{
			this.CommandTimeout = ConvertDBConnectionInfo.GetSqlTimeout();
		}
	}

	/// <summary>Writes F_M_AUDTMONTHLY rows.</summary>
	[DesignerCategory("code")]
	public partial class F_M_AUDTMONTHLYTableAdapter : SELROTEC.CSharp.Standard.LaxTableAdapter
	{
		/// <summary>The F_M_AUDTMONTHLY columns and their parameter types.</summary>
		private static readonly string[] Columns = { "IS_DEBIT", "CD_DEBITACCT", "CD_DEBITAUXACCT", "NM_DEBIT", "IS_CREDIT", "CD_CREDITACCT", "CD_CREDITAUXACCT", "NM_CREDIT", "SEQ_AUDTMONTHLY" };
		private static readonly SqlDbType[] Types = { SqlDbType.Int, SqlDbType.NVarChar, SqlDbType.Int, SqlDbType.NVarChar, SqlDbType.Int, SqlDbType.NVarChar, SqlDbType.Int, SqlDbType.NVarChar, SqlDbType.Int };

		private SqlDataAdapter _adapter;
		private SqlConnection _connection;
		private SqlCommand[] _commandCollection;

		private SqlDataAdapter Adapter
		{
			get { if (this._adapter == null) { this.InitAdapter(); } return this._adapter; }
		}

		internal SqlConnection Connection
		{
			get { return this._connection; }
			set
			{
				this._connection = value;
				CommandFactory.SetConnection(this.Adapter, this.CommandCollection, value);
			}
		}

		protected SqlCommand[] CommandCollection
		{
			get { if (this._commandCollection == null) { this.InitCommandCollection(); } return this._commandCollection; }
		}

		private void InitAdapter()
		{
			this._adapter = new SqlDataAdapter();
			this._adapter.TableMappings.Add(CommandFactory.Mapping("F_M_AUDTMONTHLY", Columns));
			this._adapter.DeleteCommand = CommandFactory.Create(this.Connection,
				"DELETE FROM F_M_AUDTMONTHLY WHERE SEQ_AUDTMONTHLY = @Original_SEQ_AUDTMONTHLY",
				CommandFactory.Original("SEQ_AUDTMONTHLY", SqlDbType.Int));
			this._adapter.InsertCommand = CommandFactory.Create(this.Connection,
				"INSERT INTO F_M_AUDTMONTHLY (IS_DEBIT, CD_DEBITACCT, CD_DEBITAUXACCT, NM_DEBIT, IS_CREDIT, CD_CREDITACCT, CD_CREDITAUXACCT, NM_CREDIT, SEQ_AUDTMONTHLY)"
				+ " VALUES (@IS_DEBIT, @CD_DEBITACCT, @CD_DEBITAUXACCT, @NM_DEBIT, @IS_CREDIT, @CD_CREDITACCT, @CD_CREDITAUXACCT, @NM_CREDIT, @SEQ_AUDTMONTHLY)",
				CommandFactory.Parameters(Columns, Types));
			// All nine columns are written, including SEQ_AUDTMONTHLY itself. The row is found by
			// its original key.
			this._adapter.UpdateCommand = CommandFactory.Create(this.Connection,
				"UPDATE F_M_AUDTMONTHLY SET IS_DEBIT = @IS_DEBIT, CD_DEBITACCT = @CD_DEBITACCT, CD_DEBITAUXACCT = @CD_DEBITAUXACCT, NM_DEBIT = @NM_DEBIT, IS_CREDIT = @IS_CREDIT,"
				+ " CD_CREDITACCT = @CD_CREDITACCT, CD_CREDITAUXACCT = @CD_CREDITAUXACCT, NM_CREDIT = @NM_CREDIT, SEQ_AUDTMONTHLY = @SEQ_AUDTMONTHLY WHERE SEQ_AUDTMONTHLY = @Original_SEQ_AUDTMONTHLY",
				CommandFactory.Parameters(Columns, Types, CommandFactory.Original("SEQ_AUDTMONTHLY", SqlDbType.Int)));
		}

		private void InitCommandCollection()
		{
			this._commandCollection = new SqlCommand[] {
				CommandFactory.Create(this.Connection, "SELECT IS_DEBIT, CD_DEBITACCT, CD_DEBITAUXACCT, NM_DEBIT, IS_CREDIT, CD_CREDITACCT, CD_CREDITAUXACCT, NM_CREDIT, SEQ_AUDTMONTHLY FROM F_M_AUDTMONTHLY")};
		}

		public virtual int Update(ConvertMasterFromFX3DataSet.F_M_AUDTMONTHLYDataTable dataTable)
		{
			// Rows are sent according to their state. Rows added through AddF_M_AUDTMONTHLYRow are
			// Added and go through the INSERT command. The result is the number of rows affected.
			return this.Adapter.Update(dataTable);
		}

		public void SetTableAdapterConnection(SqlConnection connection)
		{
			this.Connection = connection;
		}

		public void SetCommandTimeout()
		{
			this.CommandTimeout = ConvertDBConnectionInfo.GetSqlTimeout();
		}
	}
}
