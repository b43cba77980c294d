/*
 * Drives the pending-states agency setup view: a six by six grid of drop-downs where each row is a
 * pending state and each cell selects that row's action toward the column's state.
 * SetDefaultValues creates the setup collection and registers it in CompList under
 * m_PendingStatesSetups. InitialLoad sets the tab title, reads that collection back, loads its
 * records, then fills and preselects every drop-down. OnSaveLineItemPendingState copies the grid
 * into one setup record per row, saves the collection and closes the view. Results are combined
 * with +=, and later steps run only while IsSuccess holds.
 */
namespace Welririx.Billing
{
    #region Using Directives
    using System;
    using Welririx.Core;
    using Welririx.Core.Business;
    using Welririx.Core.Configuration;
    using Welririx.UI.Web;
    using Welririx.UI.Web.Controls;
    using Welririx.Core.Security;
    #endregion

    /// <summary>
    /// Row and column indexes are the integer values of LineItemPendingState. The enum order, the
    /// drop-down names and the index switches in GetLineItemPendingStatus and
    /// SetLineItemPendingStatesSetup must therefore stay aligned.
    /// </summary>
    public class PendingStatesAgencySetupApplet : VisualApplet
    {
        #region Private Constants

        /// <summary>
        /// Constant storing the LineItemPendingStatesSetupCollection in the state bag.
        /// </summary>
        private const string m_PendingStatesSetups = "LineItemPendingStatesSetups";

        /// <summary>
        /// The moniker in moniker.xml (Welririx.Billing.LineItemPendingStatesSetupCollection).
        /// </summary>
        public const string m_LINEITEMPENDINGSTATESSETUPSMoniker = "Welririx.Billing.LineItemPendingStatesSetupCollection";

        /// <summary>
        /// The moniker in moniker.xml (Welririx.Billing.LineItemPendingStatesSetup).
        /// </summary>
        public const string m_LINEITEMPENDINGSTATESSETUPMoniker = "Welririx.Billing.LineItemPendingStatesSetup";

        /// <summary>
        /// The language string ID for the page title.
        /// </summary>
        private const string m_TITLEPage = "TITLEPage";
        #endregion Private Constants

        #region Protected Properties

        /// <summary>
        /// Gets the url to access PendingStatesAgencySetup.aspx.
        /// </summary>
        protected override string PageUrl
        {
            // Resolved under the applet's PagePath, so the .aspx must sit in that folder; InitView
            // passes this URL to SetViewPage.
            get { return PagePath + "/PendingStatesAgencySetup.aspx"; }
        }
        #endregion Protected Properties

        #region Public Methods

        /// <summary>
        /// Sets the view page of the applet.
        /// </summary>
        /// <returns></returns>
        public override Result InitView()
        {
            // Only binds the view page; titles and data are loaded in InitialLoad.
            Result result = Result.Success;

            result += SetViewPage(PageUrl);

            return result;

        }

        /// <summary>
        /// This method is used to load the default details on the PendingState Setup
        /// </summary>
        /// <returns></returns>
        protected override Result InitialLoad()
        {
            // The title falls back to the message id itself (see LoadPageTitle), and the grid is
            // filled only if both title steps succeeded.
            Result result = Result.Success;
            string sPageTitle;

            result += LoadPageTitle(m_TITLEPage, out sPageTitle);

            if (result.IsSuccess)
            {
                result += SetViewTabTitle(sPageTitle);
            }

            if (result.IsSuccess)
            {
                ILineItemPendingStatesSetupCollection objLineItemPendingStatesSetups;
                // Reads back the collection that SetDefaultValues registered. If the entry is
                // missing or of another type, the cast gives null, and GetPendingStatesAgencySetup
                // reports NULLComponent instead of throwing.
                objLineItemPendingStatesSetups = CompList.GetByID(m_PendingStatesSetups) as ILineItemPendingStatesSetupCollection;
                result += GetPendingStatesAgencySetup(objLineItemPendingStatesSetups);
            }

            return result;
        }

        /// <summary>
        /// Pageevent - PendingStateAction changed in applet.
        /// </summary>
        /// <returns></returns>
        public Result OnSaveLineItemPendingState()
        {
            // Page event handler for the save action; all the work, including closing the view on
            // success, happens in SaveLineItemPendingStatesSetup.
            Result result = Result.Success;

            result += SaveLineItemPendingStatesSetup();

            return result;

        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// This method is used to Dynamically Set values for Pending States setups
        /// </summary>
        ///<param name="p_objLineItemPendingStatesSetups">Variables to set</param>
        /// <returns> Result objresult </returns>
        private Result GetPendingStatesForDropDowns(ILineItemPendingStatesSetupCollection p_objLineItemPendingStatesSetups)
        {
            // Visits all 36 cells, row i and column j each from 0 to 5. Every drop-down it finds
            // gets the full action list. Diagonal cells are then emptied; other cells preselect
            // the stored action when records were loaded, or NoAction when none were. A missing
            // control adds a Critical result without stopping the loop, so every missing name is
            // reported.
            Result result = Result.Success;
            bool bFlag = NullDefault.BoolDefault;

            //Flag set to true when we find valid collection  with count grater than zero.
            if (p_objLineItemPendingStatesSetups.Count > NullDefault.IntDefault)
            {
                // bFlag records that Load returned records; without any there is nothing to look
                // up, and every cell defaults to NoAction.
                bFlag = true;
            }

            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    string sPendingState = NullDefault.StringDefault;
                    // With a null setup this returns the row's LineItemPendingStatus name (A, B,
                    // C, D, Z or V). That name is the value records keep in PendingProcess, and it
                    // is the key the lookup below matches on.
                    sPendingState = GetLineItemPendingStatus(i, null);

                    // The name is "ddb", then the text of state i, then i and j as digits. For
                    // example, i = 2 and j = 4 ends in "24", matching a page field such as
                    // ddbCollection24.
                    string sDropDown = "ddb" + Converter.CastToString((LineItemPendingState)i) + Converter.CastToString(i) + Converter.CastToString(j);
                    DropDownBox ddblstPendingProcess = FindControl(sDropDown) as DropDownBox;
                    if (ddblstPendingProcess != null)
                    {
                        // The option list is rebuilt for every cell from the configured
                        // enumeration utility, and each item uses the display text as both its
                        // text and its value.
                        EnumerationUtil objEnumUtil = ServerApplication.EnumerationsConfig.GetEnumerationUtil(typeof(LineItemPendingStateAction));

                        foreach (System.Enum enumPendingAction in objEnumUtil)
                        {
                            // Skips the action whose display text equals the string of Update, so
                            // Update is never offered in the grid.
                            if (objEnumUtil.GetDisplayText(enumPendingAction) != Converter.CastToString(LineItemPendingStateAction.Update))
                            {
                                string sDisplayText = objEnumUtil.GetDisplayText(enumPendingAction);
                                ddblstPendingProcess.Items.Add(new Welririx.UI.Web.Controls.DropDownItem(sDisplayText, sDisplayText, NullDefault.StringDefault));
                            }
                        }
                        // A state has no action toward itself, so the diagonal cell is emptied
                        // after being filled and nothing is preselected.
                        if (i == j)
                        {
                            ddblstPendingProcess.Items.Clear();
                        }
                        else if (bFlag)
                        {
                            // Finds the record whose PendingProcess matches this row, then selects
                            // the value held in that record's property for column j.
                            ILineItemPendingStatesSetup objLineItemPendingStatesSetup = GetLineItemPendingStateSetup(p_objLineItemPendingStatesSetups, sPendingState);
                            ddblstPendingProcess.SelectedValue = GetLineItemPendingStatus(j, objLineItemPendingStatesSetup);
                        }
                        else
                        {
                            ddblstPendingProcess.SelectedValue = Converter.CastToString(LineItemPendingStateAction.NoAction);
                        }
                    }
                    else
                    {
                        // Adds a Critical NOTFOUNDControl result and carries on with the next
                        // cell.
                        result += new Result(this, ResultCodesApplet.NOTFOUNDControl, ResultSeverity.Critical, " DropDown control not found in GetPendingStatesForDropDowns().");
                    }

                }
            }

            return result;
        }

        /// <summary>
        ///  Desc : This method is gives the LineItemPendingStateSetup instance.
        /// </summary>
        /// <param name="p_objLineItemPendingStatesSetups">instance of LineItemPendingStatesSetupCollection</param>
        /// <param name="sPendingState">Pending Process</param>
        /// <returns></returns>
        private ILineItemPendingStatesSetup GetLineItemPendingStateSetup(ILineItemPendingStatesSetupCollection p_objLineItemPendingStatesSetups, string sPendingState)
        {
            // Scans the collection in order, comparing each record's PendingProcess as a string
            // with sPendingState. The first match wins; null comes back when nothing matches or
            // the collection is empty.
            ILineItemPendingStatesSetup objLineItemPendingStatesSetup = null;
            for (int j = 0; j < p_objLineItemPendingStatesSetups.Count; j++)
            {
                if (Converter.CastToString(((ILineItemPendingStatesSetup)p_objLineItemPendingStatesSetups[j]).PendingProcess) == sPendingState)
                {
                    objLineItemPendingStatesSetup = p_objLineItemPendingStatesSetups[j] as ILineItemPendingStatesSetup;
                    break;
                }
            }

            return objLineItemPendingStatesSetup;
        }

        /// <summary>
        /// This method is to get the LineItemPending states based on index of the Enumeration list
        /// </summary>
        /// <param name="iIndex">Index value for LineItemPendingStates</param>
        /// <param name="p_objLineItemPendingStatesSetup">instance of LineItemPendingStatesSetup</param>
        /// <returns>PendingStates Action</returns>
        private string GetLineItemPendingStatus(int iIndex, ILineItemPendingStatesSetup p_objLineItemPendingStatesSetup)
        {
            // Maps a state index to a string in one of two modes. With a setup record, it returns
            // that record's action for the state (ArrangementAction, BankruptcyAction and so on).
            // With null, it returns the state's LineItemPendingStatus name. An index matching none
            // of the six cases returns NullDefault.StringDefault. For example, Lien's index with
            // null gives the string of LineItemPendingStatus.Z.
            string sPendingState = NullDefault.StringDefault;

            switch (iIndex)
            {
                case (int)LineItemPendingState.Arrangement:
                    if (p_objLineItemPendingStatesSetup != null)
                    {
                        sPendingState = Converter.CastToString(p_objLineItemPendingStatesSetup.ArrangementAction);
                    }
                    else
                    {
                        sPendingState = Converter.CastToString(LineItemPendingStatus.A);
                    }

                    break;
                case (int)LineItemPendingState.Bankruptcy:
                    if (p_objLineItemPendingStatesSetup != null)
                    {
                        sPendingState = Converter.CastToString(p_objLineItemPendingStatesSetup.BankruptcyAction);
                    }
                    else
                    {
                        sPendingState = Converter.CastToString(LineItemPendingStatus.B);
                    }

                    break;
                case (int)LineItemPendingState.Collection:
                    if (p_objLineItemPendingStatesSetup != null)
                    {
                        sPendingState = Converter.CastToString(p_objLineItemPendingStatesSetup.CollectionsAction);
                    }
                    else
                    {
                        sPendingState = Converter.CastToString(LineItemPendingStatus.C);
                    }
                    break;
                case (int)LineItemPendingState.Dispute:
                    if (p_objLineItemPendingStatesSetup != null)
                    {
                        sPendingState = Converter.CastToString(p_objLineItemPendingStatesSetup.DisputeAction);
                    }
                    else
                    {
                        sPendingState = Converter.CastToString(LineItemPendingStatus.D);
                    }
                    break;
                case (int)LineItemPendingState.Lien:
                    if (p_objLineItemPendingStatesSetup != null)
                    {
                        sPendingState = Converter.CastToString(p_objLineItemPendingStatesSetup.LienAction);
                    }
                    else
                    {
                        // Lien maps to status Z, so the default names do not simply follow the
                        // state's initial.
                        sPendingState = Converter.CastToString(LineItemPendingStatus.Z);
                    }
                    break;
                case (int)LineItemPendingState.Variant:
                    if (p_objLineItemPendingStatesSetup != null)
                    {
                        sPendingState = Converter.CastToString(p_objLineItemPendingStatesSetup.VariantAction);
                    }
                    else
                    {
                        sPendingState = Converter.CastToString(LineItemPendingStatus.V);
                    }
                    break;
            }

            return sPendingState;
        }

        /// <summary>
        /// Saves the changes made.
        /// </summary>
        /// <returns>Result</returns>
        private Result SaveLineItemPendingStatesSetup()
        {
            // Writes the grid back row by row. If more than one record was loaded, it edits the
            // record at position i in place. Otherwise it creates a new setup component per row
            // and adds each to the collection. After the loop the whole collection is saved, and
            // the view is closed on success.
            Result result = Result.Success;

            bool bFlag = NullDefault.BoolDefault;
            ILineItemPendingStatesSetup objLineItemPendingStatesSetup;

            ILineItemPendingStatesSetupCollection objLineItemPendingStatesSetups;
            objLineItemPendingStatesSetups = CompList.GetByID(m_PendingStatesSetups) as ILineItemPendingStatesSetupCollection;
            if (objLineItemPendingStatesSetups != null)
            {
                // The threshold is more than one record, whereas loading counts any Count above
                // NullDefault.IntDefault as data. With exactly one loaded record, the save takes
                // the create path and adds six new components.
                if (objLineItemPendingStatesSetups.Count > 1)
                {
                    bFlag = true;
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.ComponentIsNull, ResultSeverity.Critical, "objLineItemPendingStatesSetups object is null in SaveLineItemPendingStatesSetup().");
            }

            if (result.IsSuccess)
            {
                for (int i = 0; i < 6; i++)
                {
                    // Once any step has failed, each remaining row adds a FAILEDOperation result
                    // instead of being processed.
                    if (result.IsSuccess)
                    {
                        if (bFlag)
                        {
                            // Uses the record at position i. The PendingProcess assignment below
                            // then tags that record as row i, whatever it held before.
                            objLineItemPendingStatesSetup = objLineItemPendingStatesSetups[i] as ILineItemPendingStatesSetup;
                        }
                        else
                        {
                            // Each new record is created from its moniker for the current user. A
                            // null result stops further processing through the IsSuccess checks.
                            objLineItemPendingStatesSetup = NewComponent(m_LINEITEMPENDINGSTATESSETUPMoniker, CurrentUser) as ILineItemPendingStatesSetup;
                            if (objLineItemPendingStatesSetup == null)
                            {
                                result += new Result(this, ResultCodesApplet.ComponentIsNull, ResultSeverity.Critical, "objLineItemPendingStatesSetup object is null in SaveLineItemPendingStatesSetup().");
                            }
                        }

                        if (result.IsSuccess)
                        {
                            string sPendingState = NullDefault.StringDefault;

                            for (int j = 0; j < 6; j++)
                            {
                                // Recomputed on each j pass with the same value. Parsing the row's
                                // status name back into LineItemPendingStatus sets which state
                                // this record describes.
                                sPendingState = GetLineItemPendingStatus(i, null);
                                objLineItemPendingStatesSetup.PendingProcess = (LineItemPendingStatus)Enum.Parse(typeof(LineItemPendingStatus), sPendingState);

                                // Built the same way as in GetPendingStatesForDropDowns, so the
                                // drop-down read here is the one that was filled on load.
                                string sDropDown = "ddb" + Converter.CastToString((LineItemPendingState)i) + Converter.CastToString(i) + Converter.CastToString(j);

                                // Diagonal cells are skipped because they were emptied on load.
                                // The record's property for its own state keeps its existing or
                                // newly created value.
                                if (!i.Equals(j))
                                {
                                    result += SetLineItemPendingStatesSetup(objLineItemPendingStatesSetup, sDropDown, j);
                                }
                            }
                        }

                        if (!bFlag)
                        {
                            // Only newly created records are added; records edited in place
                            // already belong to the collection.
                            result += objLineItemPendingStatesSetups.Add(objLineItemPendingStatesSetup);
                        }

                    }
                    else
                    {
                        result += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Critical, " Failed to add objects in SaveLineItemPendingStatesSetup().");
                    }
                }
            }

            // Saves the entire collection in one call; CloseView runs only if every earlier step
            // and the save succeeded.
            result += objLineItemPendingStatesSetups.SaveLineItemPendingStatesSetup();
            if (result.IsSuccess)
            {
                result += CloseView();
            }

            return result;
        }

        /// <summary>
        /// This method is to Load the PageTitle from the string file
        /// </summary>
        /// <param name="p_sMsgId"> MessageId</param>
        /// <param name="p_sMessage">Message//</param>
        /// <returns></returns>
        private Result LoadPageTitle(string p_sMsgId, out string p_sMessage)
        {
            // The output starts as the message id, so a title always exists. When
            // ServerApplication.Strings is null, the id itself, "TITLEPage", becomes the tab
            // title.
            Result result = Result.Success;

            p_sMessage = p_sMsgId;
            if (ServerApplication.Strings != null)
            {
                result += LoadLocalString(ref p_sMessage, p_sMsgId);
            }

            return result;
        }

        /// <summary>
        /// This method is used to load the PendingState Setups
        /// </summary>
        /// <param name="p_objLineItemPendingStatesSetups">instance of LineItemPendingStatesSetupCollection</param>
        /// <returns>Result</returns>
        private Result GetPendingStatesAgencySetup(ILineItemPendingStatesSetupCollection p_objLineItemPendingStatesSetups)
        {
            // Sets MaxRecords to 0 before Load and fills the grid only after a successful load. A
            // failed load adds FAILEDLoad on top of the load's own failing result.
            Result result = Result.Success;
            if (p_objLineItemPendingStatesSetups != null)
            {
                p_objLineItemPendingStatesSetups.MaxRecords = 0;
                result += p_objLineItemPendingStatesSetups.Load();

                if (result.IsSuccess)
                {
                    result += GetPendingStatesForDropDowns(p_objLineItemPendingStatesSetups);
                }
                else
                {
                    result += new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Critical, "Failed to load LineItemPendingStatesSetupCollection in GetPendingStatesAgencySetup().");
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NULLComponent, ResultSeverity.Critical, "LineItemPendingStatesSetupCollection found null in GetPendingStatesAgencySetup().");
            }
            return result;
        }

        /// <summary>
        /// This method is to set the Pending States Setups
        /// </summary>
        /// <param name="p_objLineItemPendingStatesSetup">instance of LineItemPendingStatesSetup</param>
        /// <param name="p_sDropDownName">DropDown Name</param>
        /// <param name="p_iIndex">index of the LineItemPending states settups</param>
        private Result SetLineItemPendingStatesSetup(ILineItemPendingStatesSetup p_objLineItemPendingStatesSetup, string p_sDropDownName, int p_iIndex)
        {
            // Reads the posted value of the named drop-down and parses it by member name into
            // LineItemPendingStateAction, storing it in the property for column p_iIndex. A null
            // value is treated as a missing control and adds NOTFOUNDControl. An index matching no
            // state leaves the record unchanged. Text that is not a member name makes Enum.Parse
            // throw rather than add a Result.
            Result result = Result.Success;
            object Value = GetControlValueContaining(p_sDropDownName);
            if (Value != null)
            {
                if (p_iIndex == (int)LineItemPendingState.Arrangement)
                {
                    p_objLineItemPendingStatesSetup.ArrangementAction = (LineItemPendingStateAction)Enum.Parse(typeof(LineItemPendingStateAction), Converter.CastToString(Value));
                }
                else if (p_iIndex == (int)LineItemPendingState.Bankruptcy)
                {
                    p_objLineItemPendingStatesSetup.BankruptcyAction = (LineItemPendingStateAction)Enum.Parse(typeof(LineItemPendingStateAction), Converter.CastToString(Value));
                }
                else if (p_iIndex == (int)LineItemPendingState.Variant)
                {
                    p_objLineItemPendingStatesSetup.VariantAction = (LineItemPendingStateAction)Enum.Parse(typeof(LineItemPendingStateAction), Converter.CastToString(Value));
                }
                else if (p_iIndex == (int)LineItemPendingState.Collection)
                {
                    p_objLineItemPendingStatesSetup.CollectionsAction = (LineItemPendingStateAction)Enum.Parse(typeof(LineItemPendingStateAction), Converter.CastToString(Value));
                }
                else if (p_iIndex == (int)LineItemPendingState.Dispute)
                {
                    p_objLineItemPendingStatesSetup.DisputeAction = (LineItemPendingStateAction)Enum.Parse(typeof(LineItemPendingStateAction), Converter.CastToString(Value));
                }
                else if (p_iIndex == (int)LineItemPendingState.Lien)
                {
                    p_objLineItemPendingStatesSetup.LienAction = (LineItemPendingStateAction)Enum.Parse(typeof(LineItemPendingStateAction), Converter.CastToString(Value));
                }

            }
            else
            {
                result += new Result(this, ResultCodesApplet.NOTFOUNDControl, ResultSeverity.Critical, " DropDown control not found in SetLineItemPendingStatesSetup().");
            }

            return result;
        }

        /// <summary>
        /// Do all the applet level property settings here.
        /// </summary>
        /// <returns></returns>
        protected override Result SetDefaultValues()
        {
            // Runs the base defaults first, then creates an empty collection component from its
            // moniker for the current user and registers it in CompList. InitialLoad and the save
            // both fetch this entry by key, so a null component here is reported as Critical.
            Result result = Result.Success;
            result += base.SetDefaultValues();

            if (result.IsSuccess)
            {
                ILineItemPendingStatesSetupCollection objLineItemPendingStatesSetups;

                objLineItemPendingStatesSetups = NewComponent(m_LINEITEMPENDINGSTATESSETUPSMoniker, CurrentUser) as ILineItemPendingStatesSetupCollection;
                if (objLineItemPendingStatesSetups != null)
                {
                    CompList.Add(objLineItemPendingStatesSetups, m_PendingStatesSetups);
                }
                else
                {
                    result += new Result(this, ResultCodesApplet.NULLComponent, ResultSeverity.Critical, "LineItemPendingStatesSetupCollection found null in SetDefaultValues().");
                }

            }

            return result;
        }
        #endregion Private Methods

        #region Protected Methods
        /// <summary>
        /// If we are doing Close the Applet, all the session variables must be cleared from here
        /// before session state is Cleared.
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            // Only the base cleanup runs; the applet keeps its collection in CompList rather than
            // in its own session variables.
            base.CleanUpStateSettings();
            //No need to implement if No extra session variables are used in the applet.
        }
        #endregion Protected Methods

        #region Enumerations

        /// <summary>
        /// Result Code enums for class.
        /// </summary>
        public struct ResultCodesApplet
        {
            //Result code for NULL component.
            public static long NULLComponent = 0;

            //Result code for failed load.
            public static long FAILEDLoad = 1;

            //Reuslt code for Not found DropDown.
            public static long NOTFOUNDControl = 2;

            //Result  code for Null object.
            public static long ComponentIsNull = 3;

            //Result code for failed operation.
            public static long FAILEDOperation = 4;
        }
        #endregion Enumerations

    }
}
