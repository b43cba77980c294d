/*
 * Loads and saves the pending-state setup rows of table LINEITEMPENDINGSTATESSETUP and keeps them
 * in memory as a list between calls. Load replaces the list with rows read through a fresh
 * connection. SaveLineItemPendingStatesSetup replaces every table row with the list in one
 * transaction. Values travel as enum names: saving writes each property's ToString, and loading
 * parses the same names back. Database failures come back as a failed Result.
 */
namespace Welririx.Billing
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data.Common;
    using Welririx.Core;
    #endregion

    /// <summary>
    /// The pending states setups of all pending processes, stored in table LINEITEMPENDINGSTATESSETUP.
    /// </summary>
    public class LineItemPendingStatesSetupCollection : ILineItemPendingStatesSetupCollection
    {
        #region Private Constants

        /// <summary>
        /// The name of the connection string in web.config.
        /// </summary>
        private const string m_ConnectionName = "Welririx";

        /// <summary>
        /// The table's columns, in the order they are read and written.
        /// </summary>
        private const string m_Columns = "PENDINGPROCESS, ARRANGEMENTACTION, BANKRUPTCYACTION, COLLECTIONSACTION, DISPUTEACTION, LIENACTION, VARIANTACTION";

        /// <summary>
        /// Result code for a failed database operation.
        /// </summary>
        private const long m_FAILEDDatabase = 0;
        #endregion Private Constants

        #region Private Fields
        /// <summary>
        /// Holds the setups in the order they were loaded or added, and Save writes them in that
        /// order; Add does not check for a second setup with the same PendingProcess, so duplicates
        /// become duplicate rows.
        /// </summary>
        private readonly List<ILineItemPendingStatesSetup> m_lstLineItemPendingStatesSetups = new List<ILineItemPendingStatesSetup>();
        #endregion Private Fields

        #region Public Properties
        public int Count
        {
            get { return m_lstLineItemPendingStatesSetups.Count; }
        }

        public object this[int p_iIndex]
        {
            get { return m_lstLineItemPendingStatesSetups[p_iIndex]; }
        }

        public int MaxRecords { get; set; }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Replaces the setups with the table's rows, MaxRecords of them at the most (0: all).
        /// </summary>
        /// <returns>Result</returns>
        public Result Load()
        {
            Result result = Result.Success;

            try
            {
                using (DbConnection objConnection = OpenConnection())
                using (DbCommand objCommand = objConnection.CreateCommand())
                {
                    // The select lists the columns in m_Columns order, which the column indices 0
                    // to 6 below rely on; a MaxRecords of 0 or less adds no limit, while
                    // MaxRecords 5 appends " LIMIT 5".
                    objCommand.CommandText = "SELECT " + m_Columns + " FROM LINEITEMPENDINGSTATESSETUP" + (MaxRecords > 0 ? " LIMIT " + MaxRecords : NullDefault.StringDefault);
                    using (DbDataReader objReader = objCommand.ExecuteReader())
                    {
                        // The list is cleared only once the query has run, so a failure to connect
                        // or query leaves the earlier setups in place; a failure while reading
                        // leaves only the rows read so far.
                        m_lstLineItemPendingStatesSetups.Clear();
                        while (objReader.Read())
                        {
                            LineItemPendingStatesSetup objLineItemPendingStatesSetup = new LineItemPendingStatesSetup();
                            // PendingProcess is stored as its code name, e.g. "Z" for Lien;
                            // Enum.Parse throws ArgumentException for a name it does not know,
                            // which the DbException handler does not catch, so it reaches the
                            // caller.
                            objLineItemPendingStatesSetup.PendingProcess = (LineItemPendingStatus)Enum.Parse(typeof(LineItemPendingStatus), objReader.GetString(0));
                            objLineItemPendingStatesSetup.ArrangementAction = ReadAction(objReader, 1);
                            objLineItemPendingStatesSetup.BankruptcyAction = ReadAction(objReader, 2);
                            objLineItemPendingStatesSetup.CollectionsAction = ReadAction(objReader, 3);
                            objLineItemPendingStatesSetup.DisputeAction = ReadAction(objReader, 4);
                            objLineItemPendingStatesSetup.LienAction = ReadAction(objReader, 5);
                            objLineItemPendingStatesSetup.VariantAction = ReadAction(objReader, 6);
                            m_lstLineItemPendingStatesSetups.Add(objLineItemPendingStatesSetup);
                        }
                    }
                }
            }
            catch (DbException ex)
            {
                // Joining the failure into the success result makes IsSuccess false and carries
                // the provider's message.
                result += new Result(this, m_FAILEDDatabase, ResultSeverity.Critical, "Failed to load LINEITEMPENDINGSTATESSETUP in Load(): " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Adds a setup.
        /// </summary>
        /// <param name="p_objLineItemPendingStatesSetup">the setup to add</param>
        /// <returns>Result</returns>
        public Result Add(ILineItemPendingStatesSetup p_objLineItemPendingStatesSetup)
        {
            // Appends without touching the database; the setup is stored only when
            // SaveLineItemPendingStatesSetup runs.
            m_lstLineItemPendingStatesSetups.Add(p_objLineItemPendingStatesSetup);
            return Result.Success;
        }

        /// <summary>
        /// Replaces the table's rows with the setups, in one transaction.
        /// </summary>
        /// <returns>Result</returns>
        public Result SaveLineItemPendingStatesSetup()
        {
            Result result = Result.Success;

            try
            {
                using (DbConnection objConnection = OpenConnection())
                using (DbTransaction objTransaction = objConnection.BeginTransaction())
                using (DbCommand objCommand = objConnection.CreateCommand())
                {
                    // Enlisting the command keeps the delete and every insert together: Commit is
                    // reached only after all of them succeed, and an exception skips it, so the
                    // transaction is disposed uncommitted.
                    objCommand.Transaction = objTransaction;
                    // Every row is deleted first, so the table ends up holding exactly the list,
                    // and an empty list leaves it empty.
                    objCommand.CommandText = "DELETE FROM LINEITEMPENDINGSTATESSETUP";
                    objCommand.ExecuteNonQuery();

                    objCommand.CommandText = "INSERT INTO LINEITEMPENDINGSTATESSETUP (" + m_Columns + ") VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)";
                    foreach (ILineItemPendingStatesSetup objLineItemPendingStatesSetup in m_lstLineItemPendingStatesSetups)
                    {
                        object[] arrValues = { objLineItemPendingStatesSetup.PendingProcess, objLineItemPendingStatesSetup.ArrangementAction, objLineItemPendingStatesSetup.BankruptcyAction, objLineItemPendingStatesSetup.CollectionsAction, objLineItemPendingStatesSetup.DisputeAction, objLineItemPendingStatesSetup.LienAction, objLineItemPendingStatesSetup.VariantAction };
                        // The same command is reused for each row, so the previous row's
                        // parameters are dropped before the next seven, @p0 to @p6, are added.
                        objCommand.Parameters.Clear();
                        for (int i = 0; i < arrValues.Length; i++)
                        {
                            DbParameter objParameter = objCommand.CreateParameter();
                            objParameter.ParameterName = "@p" + Converter.CastToString(i);
                            // Enums are written by name, e.g. PendingProcess Z as "Z" and Remove
                            // as "Remove", the form that Load and ReadAction parse back.
                            objParameter.Value = Converter.CastToString(arrValues[i]);
                            objCommand.Parameters.Add(objParameter);
                        }

                        objCommand.ExecuteNonQuery();
                    }

                    objTransaction.Commit();
                }
            }
            catch (DbException ex)
            {
                result += new Result(this, m_FAILEDDatabase, ResultSeverity.Critical, "Failed to save LINEITEMPENDINGSTATESSETUP in SaveLineItemPendingStatesSetup(): " + ex.Message);
            }

            return result;
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Opens the connection that web.config names "Welririx".
        /// </summary>
        private static DbConnection OpenConnection()
        {
            // ConnectionStrings gives null when web.config has no "Welririx" entry, and reading
            // ProviderName then throws a NullReferenceException, not a DbException.
            ConnectionStringSettings objSettings = ConfigurationManager.ConnectionStrings[m_ConnectionName];
            // The provider comes from the entry's providerName; the caller owns and disposes the
            // opened connection.
            DbConnection objConnection = DbProviderFactories.GetFactory(objSettings.ProviderName).CreateConnection();
            objConnection.ConnectionString = objSettings.ConnectionString;
            objConnection.Open();
            return objConnection;
        }

        /// <summary>
        /// Reads an action stored by name.
        /// </summary>
        private static LineItemPendingStateAction ReadAction(DbDataReader p_objReader, int p_iColumn)
        {
            // The column must hold an action name such as "Update"; Enum.Parse also accepts a
            // numeric string such as "1", and an unknown name throws.
            return (LineItemPendingStateAction)Enum.Parse(typeof(LineItemPendingStateAction), p_objReader.GetString(p_iColumn));
        }
        #endregion Private Methods
    }
}
