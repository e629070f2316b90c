/*
 * Moves rows of tbl_ExamMonth, an integer ID plus a nullable text ExamMonth, between SQL Server
 * and the typed DS_ExamMonth table. One SqlConnection, built lazily from the DBX setting, is
 * shared by the select command and by the adapter's delete, insert and update commands, and the
 * Connection and Transaction setters push new values to all of them. Fill and GetData run the
 * select. The row-based Update overloads let the adapter choose INSERT, UPDATE or DELETE for each
 * row. Insert, Delete and the scalar Update overloads fill parameters by position and run a single
 * statement through ExecuteCommand.
 */
namespace CMS.ExamMonth.DS_ExamMonthTableAdapters {
    /// <summary>
    /// Adapter, Connection and CommandCollection each build their object on first read, so nothing
    /// touches the database until a Fill, GetData, Update, Insert or Delete call. InitAdapter and
    /// InitCommandCollection both read Connection, so every command ends up on the same connection
    /// instance.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.DataObject(true)]
    [System.ComponentModel.Designer("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
    public class tbl_ExamMonthTableAdapter : System.ComponentModel.Component {
        private System.Data.SqlClient.SqlDataAdapter _adapter;
        private System.Data.SqlClient.SqlConnection _connection;
        /// <summary>
        /// Stays null unless a caller assigns Transaction, and only that setter copies it onto the
        /// commands.
        /// </summary>
        private System.Data.SqlClient.SqlTransaction _transaction;
        private System.Data.SqlClient.SqlCommand[] _commandCollection;
        /// <summary>
        /// The constructor sets this to true, so Fill empties the table before loading. With false,
        /// fetched rows are added to the rows already present, or merged with them when the table
        /// has a primary key.
        /// </summary>
        private bool _clearBeforeFill;

        public tbl_ExamMonthTableAdapter() {
            ClearBeforeFill = true;
        }

        protected internal System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if (_adapter == null) {
                    InitAdapter();
                }
                return _adapter;
            }
        }

        internal System.Data.SqlClient.SqlConnection Connection {
            get {
                if (_connection == null) {
                    InitConnection();
                }
                return _connection;
            }
            // The field is assigned before Adapter is read. If the adapter does not exist yet,
            // reading Adapter runs InitAdapter, which then picks up this new connection instead of
            // building one from settings.
            set {
                _connection = value;
                if (Adapter.InsertCommand != null) {
                    Adapter.InsertCommand.Connection = value;
                }
                if (Adapter.DeleteCommand != null) {
                    Adapter.DeleteCommand.Connection = value;
                }
                if (Adapter.UpdateCommand != null) {
                    Adapter.UpdateCommand.Connection = value;
                }
                // CommandCollection holds only the select command, but the loop and null check
                // cover every slot.
                for (int i = 0; i < CommandCollection.Length; i++) {
                    if (CommandCollection[i] != null) {
                        CommandCollection[i].Connection = value;
                    }
                }
            }
        }

        internal System.Data.SqlClient.SqlTransaction Transaction {
            get {
                return _transaction;
            }
            // Only the commands' Transaction is changed, not their Connection, so the transaction
            // should come from the connection these commands already use.
            set {
                _transaction = value;
                for (int i = 0; i < CommandCollection.Length; i++) {
                    CommandCollection[i].Transaction = _transaction;
                }
                // Reading Adapter creates it when missing, so the null test on Adapter itself
                // never fails.
                if (Adapter != null && Adapter.DeleteCommand != null) {
                    Adapter.DeleteCommand.Transaction = _transaction;
                }
                if (Adapter != null && Adapter.InsertCommand != null) {
                    Adapter.InsertCommand.Transaction = _transaction;
                }
                if (Adapter != null && Adapter.UpdateCommand != null) {
                    Adapter.UpdateCommand.Transaction = _transaction;
                }
            }
        }

        protected System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if (_commandCollection == null) {
                    InitCommandCollection();
                }
                return _commandCollection;
            }
        }

        public bool ClearBeforeFill {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }

        /// <summary>
        /// The mapping sends the provider's default result name "Table" into the tbl_ExamMonth
        /// DataTable, column for column.
        /// </summary>
        private void InitAdapter() {
            _adapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.Common.DataTableMapping tableMapping = new System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "tbl_ExamMonth";
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("ExamMonth", "ExamMonth");
            _adapter.TableMappings.Add(tableMapping);

            _adapter.DeleteCommand = new System.Data.SqlClient.SqlCommand();
            _adapter.DeleteCommand.Connection = Connection;
            // Optimistic concurrency: a row is deleted only if both its ID and ExamMonth still
            // equal the values originally read. A plain equality test never matches NULL, so
            // @IsNull_ExamMonth = 1 selects the IS NULL branch instead. If the stored ExamMonth
            // changed, say from "May" to "June", zero rows match.
            _adapter.DeleteCommand.CommandText = "DELETE FROM [tbl_ExamMonth] WHERE (([ID] = @Original_ID) AND ((@IsNull_ExamMonth = 1 AND [ExamMonth] IS NULL) OR ([ExamMonth] = @Original_ExamMonth)))";
            _adapter.DeleteCommand.CommandType = System.Data.CommandType.Text;
            _adapter.DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The true sourceColumnNullMapping flag makes the adapter send 1 when the row's
            // original ExamMonth is null and 0 otherwise.
            _adapter.DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IsNull_ExamMonth", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ExamMonth", System.Data.DataRowVersion.Original, true, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ExamMonth", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ExamMonth", System.Data.DataRowVersion.Original, false, null, "", "", ""));

            _adapter.InsertCommand = new System.Data.SqlClient.SqlCommand();
            _adapter.InsertCommand.Connection = Connection;
            // ID is supplied by the caller, not generated. The trailing SELECT reads the stored
            // row back so the DataRow picks up the database's values after a row-based Update.
            _adapter.InsertCommand.CommandText = "INSERT INTO [tbl_ExamMonth] ([ID], [ExamMonth]) VALUES (@ID, @ExamMonth);\r\nSELECT ID, ExamMonth FROM tbl_ExamMonth WHERE (ID = @ID)";
            _adapter.InsertCommand.CommandType = System.Data.CommandType.Text;
            _adapter.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            _adapter.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ExamMonth", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ExamMonth", System.Data.DataRowVersion.Current, false, null, "", "", ""));

            _adapter.UpdateCommand = new System.Data.SqlClient.SqlCommand();
            _adapter.UpdateCommand.Connection = Connection;
            // The SET clause can change the key itself. The trailing SELECT filters on the new @ID
            // so the refreshed row can still be found.
            _adapter.UpdateCommand.CommandText = "UPDATE [tbl_ExamMonth] SET [ID] = @ID, [ExamMonth] = @ExamMonth WHERE (([ID] = @Original_ID) AND ((@IsNull_ExamMonth = 1 AND [ExamMonth] IS NULL) OR ([ExamMonth] = @Original_ExamMonth)));\r\nSELECT ID, ExamMonth FROM tbl_ExamMonth WHERE (ID = @ID)";
            _adapter.UpdateCommand.CommandType = System.Data.CommandType.Text;
            _adapter.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ExamMonth", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ExamMonth", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IsNull_ExamMonth", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ExamMonth", System.Data.DataRowVersion.Original, true, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ExamMonth", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ExamMonth", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }

        private void InitConnection() {
            _connection = new System.Data.SqlClient.SqlConnection();
            _connection.ConnectionString = CMS.Properties.Settings.Default.DBX;
        }

        private void InitCommandCollection() {
            // Only one query exists, and Fill and GetData both use slot 0.
            _commandCollection = new System.Data.SqlClient.SqlCommand[1];
            _commandCollection[0] = new System.Data.SqlClient.SqlCommand();
            _commandCollection[0].Connection = Connection;
            _commandCollection[0].CommandText = "SELECT        ID, ExamMonth\r\nFROM            tbl_ExamMonth";
            _commandCollection[0].CommandType = System.Data.CommandType.Text;
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DS_ExamMonth.tbl_ExamMonthDataTable dataTable) {
            // SelectCommand is assigned on every call rather than once during initialization.
            Adapter.SelectCommand = CommandCollection[0];
            if (ClearBeforeFill) {
                dataTable.Clear();
            }
            // Returns the count of rows the adapter loaded into the table.
            return Adapter.Fill(dataTable);
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual DS_ExamMonth.tbl_ExamMonthDataTable GetData() {
            Adapter.SelectCommand = CommandCollection[0];
            DS_ExamMonth.tbl_ExamMonthDataTable dataTable = new DS_ExamMonth.tbl_ExamMonthDataTable();
            Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// The adapter inspects each row's RowState: added rows use the insert command, modified
        /// rows the update command, deleted rows the delete command, and unchanged rows are
        /// skipped. The method returns the number of rows affected. If an update or delete matches
        /// zero rows, the adapter raises DBConcurrencyException.
        /// </summary>
        public virtual int Update(DS_ExamMonth.tbl_ExamMonthDataTable dataTable) { return Adapter.Update(dataTable); }
        /// <summary>
        /// Only the dataset's table named tbl_ExamMonth is sent.
        /// </summary>
        public virtual int Update(DS_ExamMonth dataSet) { return Adapter.Update(dataSet, "tbl_ExamMonth"); }
        public virtual int Update(System.Data.DataRow dataRow) { return Adapter.Update(new System.Data.DataRow[] { dataRow }); }
        public virtual int Update(System.Data.DataRow[] dataRows) { return Adapter.Update(dataRows); }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_ID, string Original_ExamMonth) {
            System.Data.SqlClient.SqlCommand command = Adapter.DeleteCommand;
            command.Parameters[0].Value = Original_ID;
            if (Original_ExamMonth == null) {
                command.Parameters[1].Value = 1;
                command.Parameters[2].Value = System.DBNull.Value;
            } else {
                command.Parameters[1].Value = 0;
                command.Parameters[2].Value = Original_ExamMonth;
            }
            return ExecuteCommand(command);
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(int ID, string ExamMonth) {
            System.Data.SqlClient.SqlCommand command = Adapter.InsertCommand;
            command.Parameters[0].Value = ID;
            if (ExamMonth == null) {
                command.Parameters[1].Value = System.DBNull.Value;
            } else {
                command.Parameters[1].Value = ExamMonth;
            }
            return ExecuteCommand(command);
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int ID, string ExamMonth, int Original_ID, string Original_ExamMonth) {
            System.Data.SqlClient.SqlCommand command = Adapter.UpdateCommand;
            command.Parameters[0].Value = ID;
            if (ExamMonth == null) {
                command.Parameters[1].Value = System.DBNull.Value;
            } else {
                command.Parameters[1].Value = ExamMonth;
            }
            command.Parameters[2].Value = Original_ID;
            if (Original_ExamMonth == null) {
                command.Parameters[3].Value = 1;
                command.Parameters[4].Value = System.DBNull.Value;
            } else {
                command.Parameters[3].Value = 0;
                command.Parameters[4].Value = Original_ExamMonth;
            }
            return ExecuteCommand(command);
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string ExamMonth, int Original_ID, string Original_ExamMonth) {
            return Update(Original_ID, ExamMonth, Original_ID, Original_ExamMonth);
        }

        /// <summary>
        /// Remembers the connection's starting state so it can be restored. A closed connection is
        /// opened, used and closed again. An already open one, as when a caller runs several calls
        /// under one Transaction, is left open.
        /// </summary>
        private static int ExecuteCommand(System.Data.SqlClient.SqlCommand command) {
            System.Data.ConnectionState previousState = command.Connection.State;
            if ((command.Connection.State & System.Data.ConnectionState.Open) != System.Data.ConnectionState.Open) {
                command.Connection.Open();
            }
            try {
                // The value is the rows affected by the INSERT, UPDATE or DELETE statement, and
                // the trailing SELECT adds nothing to it. A stale original therefore yields 0
                // rather than an exception.
                return command.ExecuteNonQuery();
            } finally {
                if (previousState == System.Data.ConnectionState.Closed) {
                    command.Connection.Close();
                }
            }
        }
    }
}
