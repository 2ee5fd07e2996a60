/*
 * Shows an editable grid with one row per person in a batch. The columns are chosen on each call
 * from a sorted list of PeopleFieldEnum values. Init stores the global settings and the callback
 * that opens a person's form at a tab, and loads the column labels. Requery then builds the
 * columns, loads the rows and lookup lists on a worker thread through AsyncList, and fills each
 * row with the positional values from GetColumnValuesFromPersonRow, which must follow the column
 * order Requery builds. Column styles put changed cells on a shared list and call oHandler when an
 * edit begins; the first such call raises DirtyRaised, and Save writes the list in one
 * transaction. Two ID lists, one for people whose person form is open and one for people the grid
 * holds locked, go to every column style and gate the hire, promote and fire wizards started from
 * a button column.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.IO;
using System.Resources;
using System.Threading;

using ApexBaseClasses;
using ApexBaseCtls;
using ApexHRClasses;
using ApexBOs;
using ApexPeopleCtls;

namespace InstantHR
{
	/// <summary>
	/// Person grid built on ctlAxGrid. Init has to run before Requery, RequeryRowInGrid or any
	/// wizard, because those read m_oGlobal, m_oLabelsHash and the tab callback, and only Init sets
	/// them.
	/// </summary>
	public class ctlPeopleGrid : ApexBaseCtls.ctlAxGrid, IGridLock
	{
		/// <summary>
		/// Callback given to Init that opens a person's form at a given tab. Every
		/// Open...TabForPerson method and the COBRA step in FireEmployee go through it, so it is
		/// null until Init runs.
		/// </summary>
		private IntPersonTabDelegate m_fnOpenPersonGotoTab;

		/// <summary>
		/// Designer container that Dispose releases when it is not null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Shared with every editable column style as AddToListOnChange. Save walks it as
		/// PossibleReadOnlyCell entries and empties it only after a commit succeeds, so a failed
		/// save keeps the edits for another try.
		/// </summary>
		private ArrayList m_oEditedCells = new ArrayList();
		/// <summary>
		/// Maps each PersonID to the DataRow that shows that person. Requery fills it,
		/// RequeryRowInGrid uses it to find the row to overwrite, and Clear empties it.
		/// </summary>
		private Hashtable m_oRowHash = new Hashtable();
		/// <summary>
		/// The sorted field list from the last Requery. RequeryRowInGrid keeps it so that a
		/// refreshed row gets the same columns in the same order as the rows around it.
		/// </summary>
		private ArrayList m_oPeopleFields = new ArrayList();
		/// <summary>
		/// Backing delegate for DirtyRaised; MaybeRaiseDirty invokes it when it is not null.
		/// </summary>
		private EventHandler m_oDirtyRaised;
		/// <summary>
		/// Write-attempt message for cells whose role bit is absent, which get Null behavior.
		/// </summary>
		private string tNotApplicable = "The information in this cell does not apply to the current person.";
		/// <summary>
		/// Write-attempt message for cells the user may read but not write, or may not read.
		/// </summary>
		private string tNoPermission = "You do not have permission to edit this cell.";
		/// <summary>
		/// Empty-cell text set on most text, combo and button columns, and on gated cells that lack
		/// the history bit.
		/// </summary>
		private string tNullTextForNoPermission = "<No Permission>";
		/// <summary>
		/// Empty-cell text for cells whose role bit is absent.
		/// </summary>
		private string tNullTextForNotApplicable = "<Not Applicable>";

		/// <summary>
		/// Set by the first MaybeRaiseDirty call and cleared by Requery and by a successful Save.
		/// While it is true, later edits raise nothing.
		/// </summary>
		public bool Dirty;
		/// <summary>
		/// Delegate for MaybeRaiseDirty that Requery attaches to the BeganEdit event of each
		/// editable column style.
		/// </summary>
		public EventHandler oHandler;
		/// <summary>
		/// IDs of people whose person form is open. LockRowInGrid adds an ID and UnlockRowInGrid
		/// removes it. Clear leaves this list alone, so these locks survive a Requery while the
		/// forms stay open.
		/// </summary>
		private ArrayList m_oPersonIDsInGridLockedByPersonForm = new ArrayList();
		/// <summary>
		/// IDs the grid itself holds locked. LockRowInGrid refuses them, the wizards ask the user
		/// to save first, and Save and Clear empty the list.
		/// </summary>
		private ArrayList m_oPersonIDsLockedByGrid = new ArrayList();
		/// <summary>
		/// Set by Init. Supplies the connection, company currency, syncs, help and user settings
		/// used by the queries and the wizard dialogs.
		/// </summary>
		private Global m_oGlobal;

		/// <summary>
		/// Subscribers run only when Dirty changes from false to true, so there is one notification
		/// per unsaved batch of edits.
		/// </summary>
		public event EventHandler DirtyRaised
		{
			add { m_oDirtyRaised += value; }
			remove { m_oDirtyRaised -= value; }
		}

		/// <summary>
		/// Passed to every column style through EnableCells, and also shown by
		/// InsurePersonIDNotLocked when the person's form is open.
		/// </summary>
		private string m_tLockedWarning = 
			"You cannot change this row because the person is open. Close the person and try again.";

		public ArrayList ReportFromGrid;
		/// <summary>
		/// Field-to-label map loaded by Init. Requery casts each lookup to string for the column
		/// headers, so a field missing from the map gives a null header rather than an exception.
		/// </summary>
		public Hashtable m_oLabelsHash;

		/// <summary>
		/// Sets up the row header and the dirty handler. The grid has no columns until Requery
		/// runs.
		/// </summary>
		public ctlPeopleGrid()
		{
			InitializeComponent();

			// Makes column 0, the Person column that Requery fills with each row's ListAs text,
			// the row header column, 160 pixels wide.
			this.RowHeaderWidth = 160;
			this.RowHeaderColumnIndex = 0;

			Dirty = false;
			// Built once so that the same delegate instance is attached to every column style's
			// BeganEdit.
			oHandler = new System.EventHandler(MaybeRaiseDirty);
		}

		/// <summary>
		/// Called with a person whose form is opening. If the grid already holds that person
		/// locked, it returns false and records nothing. Otherwise it marks the row as open and
		/// returns true. Example: with 7 on the grid's list, LockRowInGrid(7) returns false; with 7
		/// on neither list, it adds 7 to the form list and returns true.
		/// </summary>
		public bool LockRowInGrid(int personID)
		{
			bool aIDIsLocked = m_oPersonIDsLockedByGrid.Contains(personID);

			// A person opened again while his form is open is listed once, so closing it unlocks the row.
			if (!aIDIsLocked && !m_oPersonIDsInGridLockedByPersonForm.Contains(personID))
			{
				m_oPersonIDsInGridLockedByPersonForm.Add(personID);
			}

			return !aIDIsLocked;
		}

		/// <summary>
		/// Removes the single entry LockRowInGrid added, after which the row is no longer reported
		/// as open to the column styles or the wizards.
		/// </summary>
		public void UnlockRowInGrid(int personID)
		{
			m_oPersonIDsInGridLockedByPersonForm.Remove(personID);
		}

		/// <summary>
		/// Puts a person on the grid's own lock list. LockRowInGrid then refuses that person until
		/// Save or Clear empties the list.
		/// </summary>
		private void LockPersonForm(int personID)
		{
			m_oPersonIDsLockedByGrid.Add(personID);
		}
		
		/// <summary>
		/// Resets the grid to an empty new table that forbids row deletion, row addition and
		/// sorting. It drops pending edits and grid locks. Locks for open person forms are kept,
		/// because those forms are still open.
		/// </summary>
		public void Clear()
		{
			m_oRowHash.Clear();
			m_oPersonIDsLockedByGrid.Clear();
			m_oEditedCells.Clear();

			base.Clear();

			this.NewTable();
			// Rows come only from Requery and RequeryRowInGrid, so the grid's own add and delete
			// are turned off.
			AllowDelete = false;
			AllowNew = false;
			AllowSorting = false;
		}

		/// <summary>
		/// Returns an empty NullableID when there are no columns, no current row, or the PersonID
		/// value is not an int.
		/// </summary>
		public NullableID PersonID
		{
			get
			{
				// Column 1 is the int PersonID column that Requery adds second.
				DataRow aRow = this.CurrentRow;
				NullableID anID = new NullableID();

				if (Columns.Count > 0 && aRow != null && aRow[1] is int)
				{
					anID.ID = (int) aRow[1];
				}

				return anID;
			}
		}

		/// <summary>
		/// Reloads one person from the database and overwrites that person's row in place. An ID
		/// the grid does not show is ignored. The connection is open only for the read and is
		/// closed even if the read throws.
		/// </summary>
		public void RequeryRowInGrid(int personID)
		{
			if (m_oRowHash.ContainsKey(personID))
			{
				m_oGlobal.Connection.Open();
				PersonRow aRow;

				try
				{
					aRow = People.SelectAsRow(m_oGlobal.Connection, personID);
				}
				finally
				{
					m_oGlobal.Connection.Close();
				}
				
				// Built from m_oPeopleFields, the sorted list from the last Requery, so the new
				// values line up with the columns already on screen.
				object[] oValues = GetColumnValuesFromPersonRow(m_oPeopleFields, aRow).ToArray();
				DataRow aGridRow = (DataRow) m_oRowHash[personID];

				// Replacing ItemArray rewrites every cell of the row, including the ButtonCell2,
				// so after a hire the button cell changes from Hire to Other.
				aGridRow.ItemArray = oValues;
				// Rebinds so the grid shows the replaced values.
				Bind();
			}
		}

		/// <summary>
		/// Loads an embedded image whose manifest name is the given path with InstantHR. in front:
		/// Images.Open.bmp becomes InstantHR.Images.Open.bmp. GetManifestResourceStream returns
		/// null when no resource has that name, and Image.FromStream then fails.
		/// </summary>
		static private Image GetImage(string path)  
		{
			Assembly myassembly = Assembly.GetExecutingAssembly();
			Stream mystream = myassembly.GetManifestResourceStream("InstantHR." + path);
			return Image.FromStream(mystream);
		}

		/// <summary>
		/// Runs the hire wizard for a person when neither lock stops it, then refreshes the
		/// person's row whatever the dialog returned.
		/// </summary>
		private void HireEmployee(int employeeID)
		{
			if (this.InsurePersonIDNotLocked(employeeID))
			{
				ApexEmployeeCtls.frmHire aForm = new ApexEmployeeCtls.frmHire();

				aForm.ShowDialog(this, 
					m_oGlobal.Connection,
					m_oGlobal.CompanySettings.Currency,
					employeeID,
					m_oGlobal.Syncs.LeaveSync,
					m_oGlobal.Syncs.LeavePlanSync,
					m_oGlobal.Help,
					m_oGlobal.UserSettings);

				// Refreshed even when the dialog is cancelled, which costs one query but leaves
				// the row matching the database.
				this.RequeryRowInGrid(employeeID);
			}
		}

		/// <summary>
		/// Same flow as HireEmployee with the promote wizard: lock check, modal dialog, then an
		/// unconditional row refresh.
		/// </summary>
		public void PromoteEmployee(int employeeID)
		{
			if (this.InsurePersonIDNotLocked(employeeID))
			{
				ApexEmployeeCtls.frmPromote aForm = new ApexEmployeeCtls.frmPromote();

				aForm.ShowDialog(this,
					m_oGlobal.Connection,
					m_oGlobal.CompanySettings.Currency,
					employeeID,
					m_oGlobal.Syncs.LeaveSync,
					m_oGlobal.Syncs.LeavePlanSync,
					m_oGlobal.Help,
					m_oGlobal.UserSettings);

				this.RequeryRowInGrid(employeeID);
			}
		}

		/// <summary>
		/// Runs the fire wizard. The row is refreshed only when the dialog returns OK.
		/// </summary>
		public void FireEmployee(int employeeID)
		{
			if (this.InsurePersonIDNotLocked(employeeID))
			{
				ApexEmployeeCtls.frmFire aForm = new ApexEmployeeCtls.frmFire();

				aForm.ShowDialog(this, m_oGlobal.Connection, employeeID);

				if (aForm.DialogResult == DialogResult.OK)
				{
					this.RequeryRowInGrid(employeeID);
					// When the wizard's COBRA flag is set, the person's form opens at the Benefits
					// tab through the callback given to Init.
					if (aForm.COBRA)
					{
						this.m_fnOpenPersonGotoTab(employeeID, PersonTabEnum.Benefits);
					}
				}
			}
		}

		/// <summary>
		/// Returns true when a wizard may run for personID. A person whose form is open gets a
		/// warning and false. A person on the grid's lock list gets a save prompt: Yes saves all
		/// pending edits, not only this person's, and returns true; No returns false. If Save
		/// throws, the exception leaves this method and no wizard is shown.
		/// </summary>
		private bool InsurePersonIDNotLocked(int personID)
		{
			bool isLocked;
			
			isLocked = this.m_oPersonIDsInGridLockedByPersonForm.Contains(personID);

			if (isLocked)
			{
				StandardMsgs.Warn(this, this.m_tLockedWarning, "Close Person");
			}

			// Checked only when there is no form lock, so a person on both lists sees only the
			// warning and no save prompt.
			if (!isLocked)
			{
				isLocked = this.m_oPersonIDsLockedByGrid.Contains(personID);

				if (isLocked)
				{
					DialogResult aResult = StandardMsgs.Ask(this, "You cannot run the wizard until you save your changes. Do you want to save changes now?", "Save Changes?");

					if (aResult == DialogResult.Yes)
					{
						// A successful Save empties the grid lock list, so the person is no longer
						// blocked.
						this.Save();
						isLocked = false;
					}
				}
			}

			return !isLocked;
		}

		/// <summary>
		/// Loads the batch's rows and lookup lists on a worker thread, so a slow load can show a
		/// busy dialog. Returns null when the worker recorded an exception, after passing that
		/// exception to Application.OnThreadException.
		/// </summary>
		private AsyncList ListAsRows(int batchID, ArrayList fields)
		{
			// AsyncList.Work opens and closes the shared connection itself, so the connection has
			// to be closed when this runs. SqlConnection.Open throws on a connection that is
			// already open.
			AsyncList res = new AsyncList(m_oGlobal.Connection, batchID, fields);
			Thread thrd = new Thread(res.Work);
			thrd.Start();

			// A load that finishes within 750 ms shows no dialog. A slower one continues behind
			// the modal busy dialog, which is given the thread and an unlimited timeout.
			bool fFinished = thrd.Join(TimeSpan.FromMilliseconds(750));

			if (!fFinished)
			{
				frmBusyMessage aForm = new frmBusyMessage();

				aForm.ShowDialog(WindowUtilities.GetMDIParent(ParentForm), thrd, "Refreshing...", TimeSpan.MaxValue);
			}

			// A non-null e means some rows or lists may be missing, so the whole result is
			// discarded rather than shown in part.
			if (res.e != null)
			{
				Application.OnThreadException(res.e);
				res = null;
			}

			return res;
		}

		/// <summary>
		/// Must run once before Requery. Stores the global settings and the tab callback, and loads
		/// the field labels that Requery uses as column headers.
		/// </summary>
		public void Init(Global global, IntPersonTabDelegate fnOpenPersonGotoTab)
		{
			m_oGlobal = global;
			m_fnOpenPersonGotoTab = fnOpenPersonGotoTab;
			// Every other row uses this colour.
			base.AlternatingBackColor = Color.BlanchedAlmond;
			// Opened only for the label load and closed in finally, so the connection is left
			// closed, as ListAsRows requires.
			m_oGlobal.Connection.Open();
			try
			{
				m_oLabelsHash = People.GetMapsOfFieldIDsToLabels(m_oGlobal.Connection);
			}
			finally
			{
				m_oGlobal.Connection.Close();
			}
		}

		/// <summary>
		/// Opens the Benefits tab. The yearly salary column uses it.
		/// </summary>
		private void OpenCompensationTabForPerson(int personID)
		{
			m_fnOpenPersonGotoTab(personID,PersonTabEnum.Benefits);
		}

		/// <summary>
		/// Opens the Reviews tab. The evaluation rating column uses it.
		/// </summary>
		private void OpenPerformanceTabForPerson(int personID)
		{
			m_fnOpenPersonGotoTab(personID,PersonTabEnum.Reviews);
		}

		/// <summary>
		/// Opens the Successor tab. All four succession columns use it.
		/// </summary>
		private void OpenSuccessionTabForPerson(int personID)
		{
			m_fnOpenPersonGotoTab(personID,PersonTabEnum.Successor);
		}

		/// <summary>
		/// Opens the Career tab. The last position and last status columns use it.
		/// </summary>
		private void OpenCareerTabForPerson(int personID)
		{
			m_fnOpenPersonGotoTab(personID,PersonTabEnum.Career);
		}

		/// <summary>
		/// Opens the Personal tab. The military service column uses it.
		/// </summary>
		private void OpenPersonalTabForPerson(int personID)
		{
			m_fnOpenPersonGotoTab(personID,PersonTabEnum.Personal);
		}

		/// <summary>
		/// Also opens the Personal tab. The full home address column uses it.
		/// </summary>
		private void OpenPersonalContactTabForPerson(int personID)
		{
			m_fnOpenPersonGotoTab(personID,PersonTabEnum.Personal);
		}

		/// <summary>
		/// Opens the General tab. The open button and the full work address column use it.
		/// </summary>
		private void OpenGeneralTabForPerson(int personID)
		{
			m_fnOpenPersonGotoTab(personID,PersonTabEnum.General);
		}

		/// <summary>
		/// Opens the Leave tab for the person.
		/// </summary>
		private void OpenLeaveTabForPerson(int personID)
		{
			m_fnOpenPersonGotoTab(personID,PersonTabEnum.Leave);
		}

		/// <summary>
		/// Rebuilds the grid for a batch of people. It sorts the fields in place, which changes the
		/// caller's list, because every membership test uses BinarySearch. It adds three fixed
		/// columns, then one column per selected field in a fixed order, loads data through
		/// ListAsRows, fills the combo lists and adds one row per person. Any unsaved edits are
		/// discarded.
		/// </summary>
		public void Requery(ArrayList fields, int batchID)
		{
			// BinarySearch requires this sort. The same list object is later handed to AsyncList
			// and to GetColumnValuesFromPersonRow, so all three see the same order.
			fields.Sort();
			m_oPeopleFields = fields;
			Dirty = false;
			// Empties the edit list and the grid locks before anything is built, so Dirty and the
			// pending edits start out empty together.
			Clear();
			// These three columns take the first three values GetColumnValuesFromPersonRow adds:
			// the ListAs text, the PersonID and the ButtonCell2.
			this.Columns.Add("Person");
			this.Columns.Add("PersonID", typeof(int));
			this.Columns.Add("PersonID2", typeof(ButtonCell2));
			// Open button on the PersonID column, drawn with the standard up and down images. Its
			// delegate opens the General tab.
			this.ColumnStyles.Add(new DataGridButtonColumnStyle2("PersonID", StandardImages.OpenButtonUp, StandardImages.OpenButtonDn, new IntDelegate(this.OpenGeneralTabForPerson)));
			// Button column whose three delegates run the hire, fire and promote wizards. Which
			// buttons a row offers comes from that row's ButtonCell2.
			this.ColumnStyles.Add(new DataGridButtonColumnStyle4("PersonID2", new IntDelegate(this.HireEmployee), new IntDelegate(this.FireEmployee), new IntDelegate(this.PromoteEmployee)));

			// Combo styles stay null unless their field is selected. After loading, only the
			// non-null ones get list items, and AsyncList fetches each list under the same field
			// test.
			DataGridComboColumnStyle aTitle = null;
			DataGridComboColumnStyle aSuffix = null;
			DataGridComboColumnStyle aShift = null;
			DataGridComboColumnStyle aRace = null;
			DataGridComboColumnStyle aMaritalStatus = null;
			DataGridComboColumnStyle aI9Status = null;
			DataGridComboColumnStyle aGender = null;
			DataGridComboColumnStyle aHomeState = null;
			DataGridComboColumnStyle aWorkState = null;
			DataGridComboColumnStyle aHomeCountry = null;
			DataGridComboColumnStyle aWorkCountry = null;
			DataGridComboColumnStyle aManager = null;
			DataGridComboColumnStyle aDivision = null;
			DataGridComboColumnStyle aLocation = null;
			DataGridComboColumnStyle aDepartment = null;
			DataGridComboColumnStyle aPeriod = null;
			DataGridComboColumnStyle aRecruiter = null;
			DataGridComboColumnStyle aCountryOfCitizenship = null;

			// Reused for every column of its kind. Each column still gets a new style object, so
			// an earlier column keeps its own settings.
			DataGridTextBoxColumnStyle aTextBoxColumn = null;
			DataGridPhoneExtColumnStyle aPhoneExtColumn = null;
			DataGridNUDColumnStyle aNUDColumn = null;
			DataGridCheckBoxColumnStyle aCheckBox = null;

			DataGridButtonColumnStyle aParentButtonColumn = null;

			DataGridDateTimeColumnStyle aYesNoShowingDate;
			DataGridDateTimeColumnStyle aDOBDate;
			DataGridDateTimeColumnStyle aHireDate;
			DataGridDateTimeColumnStyle aReviewDate;

			// These blocks run in a fixed order that sets the column order.
			// GetColumnValuesFromPersonRow appends cells in the same order, and rows are added
			// positionally, so moving a block in one method but not the other shifts every later
			// value into the wrong column. Title is a DropDown combo, so text can be typed as well
			// as picked, and its items come from Titles after loading.
			if (fields.BinarySearch(PeopleFieldEnum.Title) >= 0)
			{
				aTitle = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.Title]);
				aTitle.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTitle.DropDownStyle = ComboBoxStyle.DropDown;
				aTitle.AddToListOnChange = m_oEditedCells;
				aTitle.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTitle, typeof(PossibleReadOnlyCell), true);
				aTitle.NullText = tNullTextForNoPermission;
			}

			// First name text column. Like most editable columns, it gets both lock lists and the
			// locked warning through EnableCells, the shared edit list through AddToListOnChange,
			// and oHandler on BeganEdit so the first edit marks the grid dirty.
			if (fields.BinarySearch(PeopleFieldEnum.FirstName) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.FirstName]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Middle name text column. Its header, like the others, is the label Init loaded for
			// the field.
			if (fields.BinarySearch(PeopleFieldEnum.MiddleName) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.MiddleName]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), true);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Last name text column, filled from the person's Work record.
			if (fields.BinarySearch(PeopleFieldEnum.LastName) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.LastName]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Suffix is a DropDown combo like Title. Its items are the Suffixes strings loaded
			// with the rows.
			if (fields.BinarySearch(PeopleFieldEnum.Suffix) >= 0)
			{
				aSuffix = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.Suffix]);
				aSuffix.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aSuffix.AddToListOnChange = m_oEditedCells;
				aSuffix.BeganEdit += this.oHandler;
				aSuffix.DropDownStyle = ComboBoxStyle.DropDown;
				this.AddColumnAndStyle(aSuffix, typeof(PossibleReadOnlyCell), true);
				aSuffix.NullText = tNullTextForNoPermission;
			}

			// Credentials text column.
			if (fields.BinarySearch(PeopleFieldEnum.Credentials) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.Credentials]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Gender column, keyed on PeopleFieldEnum.Male. It is a combo without DropDown style.
			// After loading it gets two fixed items, Male with value 1 and Female with value 0,
			// which match the 1 and 0 the cells hold.
			if (fields.BinarySearch(PeopleFieldEnum.Male) >= 0)
			{
				aGender = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.Male]);
				aGender.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aGender.AddToListOnChange = m_oEditedCells;
				aGender.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aGender, typeof(PossibleReadOnlyCell), true);
				aGender.NullText = tNullTextForNoPermission;
			}

			// Work e-mail text column.
			if (fields.BinarySearch(PeopleFieldEnum.WorkEmail) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.WorkEmail]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Selecting any of CombinedPhonesWorkPhone, WorkXtn or WorkPhone gives one
			// phone-and-extension column; selecting two or all three still gives one. Its header
			// is the literal Work Phone instead of a label from the map. Save splits the edited
			// text back into the WorkPhone and WorkXtn fields.
			if ((fields.BinarySearch(PeopleFieldEnum.CombinedPhonesWorkPhone) >= 0) ||
				(fields.BinarySearch(PeopleFieldEnum.WorkXtn) >= 0) || 
				(fields.BinarySearch(PeopleFieldEnum.WorkPhone) >= 0))
			{
				aPhoneExtColumn = new DataGridPhoneExtColumnStyle("Work Phone");
				aPhoneExtColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aPhoneExtColumn.AddToListOnChange = m_oEditedCells;
				aPhoneExtColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aPhoneExtColumn, typeof(PossibleReadOnlyCell), false);
				aPhoneExtColumn.NullText = tNullTextForNoPermission;
			}

			// Work phone note text column. In both methods it sits right after the combined phone
			// column.
			if (fields.BinarySearch(PeopleFieldEnum.WorkPhoneNote) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.WorkPhoneNote]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), true);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Work fax text column.
			if (fields.BinarySearch(PeopleFieldEnum.WorkFax) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.WorkFax]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Toll-free phone text column.
			if (fields.BinarySearch(PeopleFieldEnum.TollFreePhone) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.TollFreePhone]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), true);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Mobile phone text column.
			if (fields.BinarySearch(PeopleFieldEnum.MobilePhone) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.MobilePhone]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), true);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Home office phone text column. Its cells take their value from the Work record but
			// their read test from the home permission mask.
			if (fields.BinarySearch(PeopleFieldEnum.HomeOfficePhone) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.HomeOfficePhone]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), true);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Pager text column.
			if (fields.BinarySearch(PeopleFieldEnum.Pager) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.Pager]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), true);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Note text column, the last column built before the Graphics object is created for
			// sizing buttons.
			if (fields.BinarySearch(PeopleFieldEnum.Note) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.Note]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), true);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Created for measuring text. Only the full work address and full home address blocks
			// use it, and it is disposed right after the home address lines, so any later block
			// that needs it must move above the Dispose call.
			Graphics aGraphics = this.CreateGraphics();

			if (fields.BinarySearch(PeopleFieldEnum.FullWorkAddress) >= 0)
			{
				// Full work address is a button column. It gets no BeganEdit handler, and its
				// delegate opens the General tab.
				aParentButtonColumn = new DataGridButtonColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.FullWorkAddress]);
				aParentButtonColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aParentButtonColumn.AddToListOnChange = m_oEditedCells;
				this.AddColumnAndStyle(aParentButtonColumn, typeof(PossibleReadOnlyCell), false);
				aParentButtonColumn.Delegate = new IntDelegate(this.OpenGeneralTabForPerson);
				aParentButtonColumn.NullText = tNullTextForNoPermission;
				// Sets the button height to four text lines in the grid font. SizeF.ToSize
				// truncates, so a measured height of 13.6 pixels becomes 13 and the preferred
				// height becomes 52.
				aParentButtonColumn.ButtonPreferredHeight = aGraphics.MeasureString("X", this.DataGrid.Font).ToSize().Height * 4;
			}

			// Work address line one, an editable text column separate from the full address
			// button.
			if (fields.BinarySearch(PeopleFieldEnum.WorkAddress) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.WorkAddress]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Work address line two text column.
			if (fields.BinarySearch(PeopleFieldEnum.WorkAddress2) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.WorkAddress2]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Work city text column.
			if (fields.BinarySearch(PeopleFieldEnum.WorkCity) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.WorkCity]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Work state is a DropDown combo filled from WorkStates, which AsyncList reads from
			// the region list.
			if (fields.BinarySearch(PeopleFieldEnum.WorkState) >= 0)
			{
				aWorkState = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.WorkState]);
				aWorkState.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aWorkState.AddToListOnChange = m_oEditedCells;
				aWorkState.DropDownStyle = ComboBoxStyle.DropDown;
				aWorkState.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aWorkState, typeof(PossibleReadOnlyCell), true);
				aWorkState.NullText = tNullTextForNoPermission;
			}

			// Work postal code text column.
			if (fields.BinarySearch(PeopleFieldEnum.WorkZip) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.WorkZip]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Work country is a DropDown combo filled from WorkCountries, which AsyncList reads
			// from the country list.
			if (fields.BinarySearch(PeopleFieldEnum.WorkCountry) >= 0)
			{
				aWorkCountry = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.WorkCountry]);
				aWorkCountry.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aWorkCountry.AddToListOnChange = m_oEditedCells;
				aWorkCountry.DropDownStyle = ComboBoxStyle.DropDown;
				aWorkCountry.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aWorkCountry, typeof(PossibleReadOnlyCell), true);
				aWorkCountry.NullText = tNullTextForNoPermission;
			}

			// Home e-mail text column. Its cells gate on the home permission mask.
			if (fields.BinarySearch(PeopleFieldEnum.HomeEmail) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.HomeEmail]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}
			// Home phone text column.
			if (fields.BinarySearch(PeopleFieldEnum.HomePhone) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.HomePhone]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Home fax text column.
			if (fields.BinarySearch(PeopleFieldEnum.HomeFax) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.HomeFax]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Full home address is a button column sized like the full work address. Its delegate,
			// OpenPersonalContactTabForPerson, opens the Personal tab.
			if (fields.BinarySearch(PeopleFieldEnum.FullHomeAddress) >= 0)
			{
				aParentButtonColumn = new DataGridButtonColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.FullHomeAddress]);
				aParentButtonColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aParentButtonColumn.AddToListOnChange = m_oEditedCells;
				this.AddColumnAndStyle(aParentButtonColumn, typeof(PossibleReadOnlyCell), false);
				aParentButtonColumn.Delegate = new IntDelegate(this.OpenPersonalContactTabForPerson);
				aParentButtonColumn.NullText = tNullTextForNoPermission;
				aParentButtonColumn.ButtonPreferredHeight = aGraphics.MeasureString("X", this.DataGrid.Font).ToSize().Height * 4;
			}

			// Home address line one text column.
			if (fields.BinarySearch(PeopleFieldEnum.HomeAddress) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.HomeAddress]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Home address line two, the last block that may use aGraphics.
			if (fields.BinarySearch(PeopleFieldEnum.HomeAddress2) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.HomeAddress2]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Released after the last block that measures text.
			aGraphics.Dispose();

			// Home city text column.
			if (fields.BinarySearch(PeopleFieldEnum.HomeCity) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.HomeCity]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Home state DropDown combo, filled from HomeStates.
			if (fields.BinarySearch(PeopleFieldEnum.HomeState) >= 0)
			{
				aHomeState = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.HomeState]);
				aHomeState.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aHomeState.AddToListOnChange = m_oEditedCells;
				aHomeState.DropDownStyle = ComboBoxStyle.DropDown;
				aHomeState.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aHomeState, typeof(PossibleReadOnlyCell), true);
				aHomeState.NullText = tNullTextForNoPermission;
			}

			// Home postal code text column.
			if (fields.BinarySearch(PeopleFieldEnum.HomeZip) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.HomeZip]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Home country DropDown combo, filled from HomeCountries.
			if (fields.BinarySearch(PeopleFieldEnum.HomeCountry) >= 0)
			{
				aHomeCountry =	new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.HomeCountry]);
				aHomeCountry.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aHomeCountry.AddToListOnChange = m_oEditedCells;
				aHomeCountry.DropDownStyle = ComboBoxStyle.DropDown;
				aHomeCountry.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aHomeCountry, typeof(PossibleReadOnlyCell), true);
				aHomeCountry.NullText = tNullTextForNoPermission;
			}

			// Race combo, filled with ListItem entries from Races. It sets no column NullText;
			// each cell supplies its own, because whether the field applies depends on the
			// person's role mask.
			if ((fields.BinarySearch(PeopleFieldEnum.RaceID) >= 0))
			{
				aRace = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.RaceID]);
				aRace.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aRace.AddToListOnChange = m_oEditedCells;
				aRace.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aRace, typeof(PossibleReadOnlyCell), true);
			}

			// SSN text column. Its cells follow the personal-history rules rather than the work
			// mask.
			if (fields.BinarySearch(PeopleFieldEnum.SSN) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.SSN]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Date of birth column with ShowCheckBox set. Each of its cells holds a NullableDate.
			if (fields.BinarySearch(PeopleFieldEnum.DOB) >= 0)
			{
				aDOBDate = new DataGridDateTimeColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.DOB]);

				aDOBDate.ShowCheckBox = true;
				aDOBDate.AddToListOnChange = m_oEditedCells;
				aDOBDate.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aDOBDate.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aDOBDate, typeof(PossibleReadOnlyCell), true);
			}

			// Driver's license text column.
			if (fields.BinarySearch(PeopleFieldEnum.DriverLicense) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.DriverLicense]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), true);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// License expiry date column with a check box. aYesNoShowingDate is reused by each
			// such column, and each gets a new style object.
			if (fields.BinarySearch(PeopleFieldEnum.DriverLicenseExpires) >= 0)
			{
				aYesNoShowingDate = new DataGridDateTimeColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.DriverLicenseExpires]);

				aYesNoShowingDate.ShowCheckBox = true;
				aYesNoShowingDate.AddToListOnChange = m_oEditedCells;
				aYesNoShowingDate.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aYesNoShowingDate.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aYesNoShowingDate, typeof(PossibleReadOnlyCell), true);
			}

			// Insurance expiry date column with a check box.
			if (fields.BinarySearch(PeopleFieldEnum.InsuranceExpires) >= 0)
			{
				aYesNoShowingDate = new DataGridDateTimeColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.InsuranceExpires]);

				aYesNoShowingDate.ShowCheckBox = true;
				aYesNoShowingDate.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aYesNoShowingDate.AddToListOnChange = m_oEditedCells;
				aYesNoShowingDate.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aYesNoShowingDate, typeof(PossibleReadOnlyCell), true);
			}

			// Military service button column that shows the formatted service text. It gets no
			// BeganEdit handler, and its delegate opens the Personal tab.
			if (fields.BinarySearch(PeopleFieldEnum.MilitaryServiceMask) >= 0)
			{
				aParentButtonColumn = new DataGridButtonColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.MilitaryServiceMask]);
				this.AddColumnAndStyle(aParentButtonColumn, typeof(PossibleReadOnlyCell), true);
				aParentButtonColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aParentButtonColumn.AddToListOnChange = m_oEditedCells;
				aParentButtonColumn.Delegate = new IntDelegate(this.OpenPersonalTabForPerson);
				aParentButtonColumn.NullText = tNullTextForNoPermission;
			}

			// Spouse text column.
			if (fields.BinarySearch(PeopleFieldEnum.Spouse) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.Spouse]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), true);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Children text column.
			if (fields.BinarySearch(PeopleFieldEnum.Children) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.Children]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), true);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Marital status DropDown combo, filled with ListItem entries.
			if (fields.BinarySearch(PeopleFieldEnum.MaritalStatus) >= 0)
			{
				aMaritalStatus = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.MaritalStatus]);
				aMaritalStatus.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aMaritalStatus.AddToListOnChange = m_oEditedCells;
				aMaritalStatus.DropDownStyle = ComboBoxStyle.DropDown;
				aMaritalStatus.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aMaritalStatus, typeof(PossibleReadOnlyCell), true);
			}

			// Smoker check box column. Its cells hold the record's Smoker value.
			if (fields.BinarySearch(PeopleFieldEnum.Smoker) >= 0)
			{
				aCheckBox = new DataGridCheckBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.Smoker]);
				aCheckBox.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aCheckBox.AddToListOnChange = m_oEditedCells;
				aCheckBox.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aCheckBox, typeof(PossibleReadOnlyCell), true);
			}

			// Disabled check box column.
			if (fields.BinarySearch(PeopleFieldEnum.Disabled) >= 0)
			{
				aCheckBox = new DataGridCheckBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.Disabled]);
				aCheckBox.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aCheckBox.AddToListOnChange = m_oEditedCells;
				aCheckBox.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aCheckBox, typeof(PossibleReadOnlyCell), true);
			}

			// I9Status DropDown combo, filled with ListItem entries.
			if (fields.BinarySearch(PeopleFieldEnum.I9Status) >= 0)
			{
				aI9Status = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.I9Status]);
				aI9Status.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aI9Status.AddToListOnChange = m_oEditedCells;
				aI9Status.DropDownStyle = ComboBoxStyle.DropDown;
				aI9Status.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aI9Status, typeof(PossibleReadOnlyCell), true);
			}

			// RenewI9Status date column with a check box.
			if (fields.BinarySearch(PeopleFieldEnum.RenewI9Status) >= 0)
			{
				aYesNoShowingDate = new DataGridDateTimeColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.RenewI9Status]);

				aYesNoShowingDate.ShowCheckBox = true;
				aYesNoShowingDate.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aYesNoShowingDate.AddToListOnChange = m_oEditedCells;
				aYesNoShowingDate.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aYesNoShowingDate, typeof(PossibleReadOnlyCell), true);
			}

			// Country of citizenship DropDown combo, filled from the country list.
			if (fields.BinarySearch(PeopleFieldEnum.CountryOfCitizenship) >= 0)
			{
				aCountryOfCitizenship = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.CountryOfCitizenship]);
				aCountryOfCitizenship.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aCountryOfCitizenship.AddToListOnChange = m_oEditedCells;
				aCountryOfCitizenship.DropDownStyle = ComboBoxStyle.DropDown;
				aCountryOfCitizenship.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aCountryOfCitizenship, typeof(PossibleReadOnlyCell), true);
			}

			// Visa text column.
			if (fields.BinarySearch(PeopleFieldEnum.Visa) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.Visa]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Visa expiry date column with a check box.
			if (fields.BinarySearch(PeopleFieldEnum.VisaExpires) >= 0)
			{
				aYesNoShowingDate = new DataGridDateTimeColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.VisaExpires]);

				aYesNoShowingDate.ShowCheckBox = true;
				aYesNoShowingDate.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aYesNoShowingDate.AddToListOnChange = m_oEditedCells;
				aYesNoShowingDate.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aYesNoShowingDate, typeof(PossibleReadOnlyCell), true);
			}

			// Passport text column.
			if (fields.BinarySearch(PeopleFieldEnum.Passport) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.Passport]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), false);
				aTextBoxColumn.NullText = tNullTextForNoPermission;
			}

			// Passport expiry date column with a check box.
			if (fields.BinarySearch(PeopleFieldEnum.PassportExpires) >= 0)
			{
				aYesNoShowingDate = new DataGridDateTimeColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.PassportExpires]);

				aYesNoShowingDate.ShowCheckBox = true;
				aYesNoShowingDate.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aYesNoShowingDate.AddToListOnChange = m_oEditedCells;
				aYesNoShowingDate.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aYesNoShowingDate, typeof(PossibleReadOnlyCell), true);
			}

			// Shift combo without DropDown style, filled with ListItem entries from Shifts.
			if (fields.BinarySearch(PeopleFieldEnum.ShiftID) >= 0)
			{
				aShift = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.ShiftID]);
				aShift.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aShift.AddToListOnChange = m_oEditedCells;
				aShift.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aShift, typeof(PossibleReadOnlyCell), true);
			}

			// Manager combo. After loading it gets a plain <None> item first, then the employee
			// ListItems.
			if (fields.BinarySearch(PeopleFieldEnum.ManagerID) >= 0)
			{
				aManager = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.ManagerID]);
				aManager.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aManager.AddToListOnChange = m_oEditedCells;
				aManager.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aManager, typeof(PossibleReadOnlyCell), true);
			}

			// Division combo with ListItem entries.
			if (fields.BinarySearch(PeopleFieldEnum.DivisionID) >= 0)
			{
				aDivision = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.DivisionID]);
				aDivision.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aDivision.AddToListOnChange = m_oEditedCells;
				aDivision.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aDivision, typeof(PossibleReadOnlyCell), true);
			}

			// Location combo with ListItem entries.
			if (fields.BinarySearch(PeopleFieldEnum.LocationID) >= 0)
			{
				aLocation = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.LocationID]);
				aLocation.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aLocation.AddToListOnChange = m_oEditedCells;
				aLocation.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aLocation, typeof(PossibleReadOnlyCell), true);
			}

			// Department combo with ListItem entries.
			if (fields.BinarySearch(PeopleFieldEnum.DepartmentID) >= 0)
			{
				aDepartment = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.DepartmentID]);
				aDepartment.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aDepartment.AddToListOnChange = m_oEditedCells;
				aDepartment.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aDepartment, typeof(PossibleReadOnlyCell), true);
			}

			// Last position button column. It has no BeganEdit handler, and its delegate opens the
			// Career tab.
			if (fields.BinarySearch(PeopleFieldEnum.LastPositionID) >= 0)
			{
				aParentButtonColumn = new DataGridButtonColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.LastPositionID]);
				this.AddColumnAndStyle(aParentButtonColumn, typeof(PossibleReadOnlyCell), true);
				aParentButtonColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aParentButtonColumn.AddToListOnChange = m_oEditedCells;
				aParentButtonColumn.Delegate = new IntDelegate(this.OpenCareerTabForPerson);
			}

			// Last status button column, which also opens the Career tab.
			if (fields.BinarySearch(PeopleFieldEnum.LastStatusID) >= 0)
			{
				aParentButtonColumn = new DataGridButtonColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.LastStatusID]);
				this.AddColumnAndStyle(aParentButtonColumn, typeof(PossibleReadOnlyCell), true);
				aParentButtonColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aParentButtonColumn.AddToListOnChange = m_oEditedCells;
				aParentButtonColumn.Delegate = new IntDelegate(this.OpenCareerTabForPerson);
			}

			// Seniority start date column, the one date column here without ShowCheckBox. It
			// reuses the aDOBDate variable.
			if (fields.BinarySearch(PeopleFieldEnum.SeniorityBegins) >= 0)
			{
				aDOBDate = new DataGridDateTimeColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.SeniorityBegins]);
				aDOBDate.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aDOBDate.AddToListOnChange = m_oEditedCells;
				aDOBDate.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aDOBDate, typeof(PossibleReadOnlyCell), true);
			}

			// Next evaluation date column with a check box.
			if (fields.BinarySearch(PeopleFieldEnum.NextEvaluation) >= 0)
			{
				aReviewDate = new DataGridDateTimeColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.NextEvaluation]);

				aReviewDate.ShowCheckBox = true;
				aReviewDate.AddToListOnChange = m_oEditedCells;
				aReviewDate.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aReviewDate.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aReviewDate, typeof(PossibleReadOnlyCell), true);
			}

			// Centred evaluation rating button column that opens the Reviews tab.
			if (fields.BinarySearch(PeopleFieldEnum.EvaluationRating) >= 0)
			{
				aParentButtonColumn = new DataGridButtonColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.EvaluationRating]);
				aParentButtonColumn.Alignment = HorizontalAlignment.Center;
				this.AddColumnAndStyle(aParentButtonColumn, typeof(PossibleReadOnlyCell), true);
				aParentButtonColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aParentButtonColumn.AddToListOnChange = m_oEditedCells;
				aParentButtonColumn.Delegate = new IntDelegate(this.OpenPerformanceTabForPerson);
			}

			// Yearly salary button column that opens the Benefits tab. The header appends the
			// company currency: a label Salary with currency USD gives Salary (USD/yr).
			if (fields.BinarySearch(PeopleFieldEnum.EvaluationSalaryPerYear) >= 0)
			{
				aParentButtonColumn = new DataGridButtonColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.EvaluationSalaryPerYear] + " (" + m_oGlobal.CompanySettings.Currency + "/yr)");
				this.AddColumnAndStyle(aParentButtonColumn, typeof(PossibleReadOnlyCell), true);
				aParentButtonColumn.Alignment = HorizontalAlignment.Center;
				aParentButtonColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aParentButtonColumn.AddToListOnChange = m_oEditedCells;
				aParentButtonColumn.Delegate = new IntDelegate(this.OpenCompensationTabForPerson);
			}
        
			// Compensation text column. GetColumnValuesFromPersonRow gives its cells no value and
			// Null behavior.
			if (fields.BinarySearch(PeopleFieldEnum.Compensation) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.Compensation]);
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), true);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
			}

			// CommissionEmployee is built as a date column with a check box. Like Compensation's,
			// its cells carry no value and Null behavior.
			if (fields.BinarySearch(PeopleFieldEnum.CommissionEmployee) >= 0)
			{
				aYesNoShowingDate = new DataGridDateTimeColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.CommissionEmployee]);
				aYesNoShowingDate.ShowCheckBox = true; 

				aYesNoShowingDate.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aYesNoShowingDate.AddToListOnChange = m_oEditedCells;
				aYesNoShowingDate.BeganEdit += this.oHandler;
				this.AddColumnAndStyle( aYesNoShowingDate, typeof(PossibleReadOnlyCell), true);
			}

			// Successor names button column. All four succession columns open the Successor tab
			// and have no BeganEdit handler.
			if (fields.BinarySearch(PeopleFieldEnum.SuccessorNames) >= 0)
			{
				aParentButtonColumn = new DataGridButtonColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.SuccessorNames]);
				this.AddColumnAndStyle(aParentButtonColumn, typeof(PossibleReadOnlyCell), true);
				aParentButtonColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aParentButtonColumn.AddToListOnChange = m_oEditedCells;
				aParentButtonColumn.Delegate = new IntDelegate(this.OpenSuccessionTabForPerson);
			}

			// Successor initials button column.
			if (fields.BinarySearch(PeopleFieldEnum.SuccessorsInitials) >= 0)
			{
				aParentButtonColumn = new DataGridButtonColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.SuccessorsInitials]);
				this.AddColumnAndStyle(aParentButtonColumn, typeof(PossibleReadOnlyCell), true);
				aParentButtonColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aParentButtonColumn.AddToListOnChange = m_oEditedCells;
				aParentButtonColumn.Delegate = new IntDelegate(this.OpenSuccessionTabForPerson);
			}

			// SucceedsNames button column.
			if (fields.BinarySearch(PeopleFieldEnum.SucceedsNames) >= 0)
			{
				aParentButtonColumn = new DataGridButtonColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.SucceedsNames]);
				this.AddColumnAndStyle(aParentButtonColumn, typeof(PossibleReadOnlyCell), true);
				aParentButtonColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aParentButtonColumn.AddToListOnChange = m_oEditedCells;
				aParentButtonColumn.Delegate = new IntDelegate(this.OpenSuccessionTabForPerson);
			}

			// SucceedsInitials button column, the last succession column.
			if (fields.BinarySearch(PeopleFieldEnum.SucceedsInitials) >= 0)
			{
				aParentButtonColumn = new DataGridButtonColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.SucceedsInitials]);
				this.AddColumnAndStyle(aParentButtonColumn, typeof(PossibleReadOnlyCell), true);
				aParentButtonColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aParentButtonColumn.AddToListOnChange = m_oEditedCells;
				aParentButtonColumn.Delegate = new IntDelegate(this.OpenSuccessionTabForPerson);
			}

			// Active applicant check box column, the first of the applicant columns.
			if (fields.BinarySearch(PeopleFieldEnum.ApplicantActiveApplicant) >= 0)
			{
				aCheckBox = new DataGridCheckBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.ApplicantActiveApplicant]);
				aCheckBox.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aCheckBox.AddToListOnChange = m_oEditedCells;
				aCheckBox.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aCheckBox, typeof(PossibleReadOnlyCell), true);
			}

			// Applicant current employer text column.
			if (fields.BinarySearch(PeopleFieldEnum.ApplicantCurrentEmployer) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.ApplicantCurrentEmployer]);
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), true);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
			}

			// Applicant current title text column.
			if (fields.BinarySearch(PeopleFieldEnum.ApplicantCurrentTitle) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.ApplicantCurrentTitle]);
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), true);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.BeganEdit += this.oHandler;
				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
			}

			// Applicant follow-up date column with a check box.
			if (fields.BinarySearch(PeopleFieldEnum.ApplicantFollowUp) >= 0)
			{
				aHireDate = new DataGridDateTimeColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.ApplicantFollowUp]);

				aHireDate.ShowCheckBox = true; 
				aHireDate.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aHireDate.AddToListOnChange = m_oEditedCells;
				aHireDate.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aHireDate, typeof(PossibleReadOnlyCell), true);
			}

			// Highest expected pay, as a NUD column.
			if (fields.BinarySearch(PeopleFieldEnum.ApplicantPayExpectationMax) >= 0)
			{
				aNUDColumn = new DataGridNUDColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.ApplicantPayExpectationMax]);
				aNUDColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aNUDColumn.AddToListOnChange = m_oEditedCells;
				aNUDColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aNUDColumn, typeof(PossibleReadOnlyCell), true);
			}

			// Lowest expected pay, as a NUD column. It comes after the maximum in both methods.
			if (fields.BinarySearch(PeopleFieldEnum.ApplicantPayExpectationMin) >= 0)
			{
				aNUDColumn = new DataGridNUDColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.ApplicantPayExpectationMin]);
				aNUDColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aNUDColumn.AddToListOnChange = m_oEditedCells;
				aNUDColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aNUDColumn, typeof(PossibleReadOnlyCell), true);
			}

			// Pay range period combo, filled with ListItem entries from Periods.
			if (fields.BinarySearch(PeopleFieldEnum.ApplicantPayRangePeriodID) >= 0)
			{
				aPeriod	= new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.ApplicantPayRangePeriodID]);
				aPeriod.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aPeriod.AddToListOnChange = m_oEditedCells;
				aPeriod.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aPeriod, typeof(PossibleReadOnlyCell), true);
			}

			// Recruiter DropDown combo. No list is loaded for it below, so it starts with no
			// items.
			if (fields.BinarySearch(PeopleFieldEnum.ApplicantRecruiter) >= 0)
			{
				aRecruiter = new DataGridComboColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.ApplicantRecruiter]);
				aRecruiter.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aRecruiter.AddToListOnChange = m_oEditedCells;
				aRecruiter.DropDownStyle = ComboBoxStyle.DropDown;
				aRecruiter.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aRecruiter, typeof(PossibleReadOnlyCell), true);
			}

			// Requisition ID text column.
			if (fields.BinarySearch(PeopleFieldEnum.ApplicantRequisitionID) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.ApplicantRequisitionID]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), true);
			}

			// Applicant stage text column.
			if (fields.BinarySearch(PeopleFieldEnum.ApplicantStageID) >= 0)
			{
				aTextBoxColumn = new DataGridTextBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.ApplicantStageID]);
				aTextBoxColumn.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aTextBoxColumn.AddToListOnChange = m_oEditedCells;
				aTextBoxColumn.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aTextBoxColumn, typeof(PossibleReadOnlyCell), true);
			}

			// Will-relocate check box column, the last column.
			if (fields.BinarySearch(PeopleFieldEnum.ApplicantWillRelocate) >= 0)
			{
				aCheckBox = new DataGridCheckBoxColumnStyle((string) m_oLabelsHash[PeopleFieldEnum.ApplicantWillRelocate]);
				aCheckBox.EnableCells(m_oPersonIDsInGridLockedByPersonForm, m_oPersonIDsLockedByGrid, m_tLockedWarning);

				aCheckBox.AddToListOnChange = m_oEditedCells;
				aCheckBox.BeganEdit += this.oHandler;
				this.AddColumnAndStyle(aCheckBox, typeof(PossibleReadOnlyCell), true);
			}

			// Blocks until the load ends or the busy dialog returns. A null result means the load
			// failed and was already reported; the grid then keeps its columns but gets no rows
			// and no Bind.
			AsyncList aPersonRows = this.ListAsRows(batchID, fields);

			if (aPersonRows != null)
			{
				// Lists are filled only for columns that exist. Each array was fetched under the
				// same field test, so after a successful load it is set whenever its column is.
				if (aTitle != null)
				{
					foreach (string tTitle in aPersonRows.Titles)
					{
						aTitle.AddItem(tTitle);
					}
				}

				if (aSuffix != null)
				{
					foreach (string tSuffix in aPersonRows.Suffixes)
					{
						aSuffix.AddItem(tSuffix);
					}
				}

				if (aShift != null)
				{
					foreach (ListItem aItem in aPersonRows.Shifts)
					{
						aShift.AddItem(aItem);
					}
				}

				if (aRace != null)
				{
					foreach (ListItem aItem in aPersonRows.Races)
					{
						aRace.AddItem(aItem);
					}
				}

				if (aMaritalStatus != null)
				{
					foreach (ListItem aItem in aPersonRows.MaritalStatuses)
					{
						aMaritalStatus.AddItem(aItem);
					}
				}

				if (aI9Status != null)
				{
					foreach (ListItem aItem in aPersonRows.I9Statuses)
					{
						aI9Status.AddItem(aItem);
					}
				}
				
				// Fixed gender items whose values, 1 and 0, are the values
				// GetColumnValuesFromPersonRow stores.
				if (aGender != null)
				{
					aGender.AddItem("Male", 1);
					aGender.AddItem("Female", 0);
				}

				// HomeStates and WorkStates are separate results of the same region query, one per
				// selected column.
				if (aHomeState != null)
				{
					foreach (String aItem in aPersonRows.HomeStates)
					{
						aHomeState.AddItem(aItem);
					}
				}

				if (aWorkState != null)
				{
					foreach (String aItem in aPersonRows.WorkStates)
					{
						aWorkState.AddItem(aItem);
					}
				}

				if (aHomeCountry != null)
				{
					foreach (String aItem in aPersonRows.HomeCountries)
					{
						aHomeCountry.AddItem(aItem);
					}
				}

				if (aWorkCountry != null)
				{
					foreach (String aItem in aPersonRows.WorkCountries)
					{
						aWorkCountry.AddItem(aItem);
					}
				}

				if (aManager != null)
				{
					// A plain text item added ahead of the employee ListItems.
					aManager.AddItem("<None>");
					foreach (ListItem aItem in aPersonRows.Managers)
					{
						aManager.AddItem(aItem);
					}
				}

				if (aDepartment != null)
				{
					foreach (ListItem aItem in aPersonRows.Departments)
					{
						aDepartment.AddItem(aItem);
					}
				}

				if (aDivision != null)
				{
					foreach (ListItem aItem in aPersonRows.Divisions)
					{
						aDivision.AddItem(aItem);
					}
				}

				if (aLocation != null)
				{
					foreach (ListItem aItem in aPersonRows.Locations)
					{
						aLocation.AddItem(aItem);
					}
				}

				if (aPeriod != null)
				{
					foreach (ListItem aItem in aPersonRows.Periods)
					{
						aPeriod.AddItem(aItem);
					}
				}

				if (aCountryOfCitizenship != null)
				{
					foreach (string aItem in aPersonRows.CountryOfCitizenships)
					{
						aCountryOfCitizenship.AddItem(aItem);
					}
				}

				ArrayList oValues = new ArrayList();

				// One grid row per PersonRow. The values are positional, so their count and order
				// must equal the columns'.
				foreach (PersonRow aRow in aPersonRows.Rows)
				{
					oValues.Clear();

					oValues = GetColumnValuesFromPersonRow(fields, aRow);

					DataRow oDataRow = this.Rows.Add(oValues.ToArray());

					// Hashtable.Add throws ArgumentException if the batch returns the same
					// PersonID twice; the rows added before that stay in the table.
					m_oRowHash.Add(aRow.PersonID, oDataRow);
				}

				// Bind runs once, after every row is in.
				Bind();
			}
		}

		/// <summary>
		/// Builds the positional values for one person: ListAs, PersonID, a ButtonCell2, then one
		/// PossibleReadOnlyCell per selected field, in the order Requery adds columns, with the
		/// three phone fields merged into one cell. oFields must be sorted for BinarySearch. Each
		/// cell records RowID and ColumnID so Save can map an edit back to a person and a field,
		/// and a Behavior chosen from the row's permission masks.
		/// </summary>
		public ArrayList GetColumnValuesFromPersonRow(ArrayList oFields, PersonRow oRow)
		{
			ArrayList oValues = new ArrayList();

			bool isReadable;
			PossibleReadOnlyCell oCell;
			
			// The first three values fill the Person, PersonID and PersonID2 columns.
			oValues.Add(oRow.ListAs);
			oValues.Add(oRow.PersonID);

			ButtonCell2 aButtonCell2 = new ButtonCell2();

			// Wizard buttons need the Write bit of OrgPermissionMask. Example: with the bit set, a
			// hired person gets Other and an unhired person gets Hire; without the bit the cell
			// gets None, whatever Hired says.
			if ((CommonRules.OrgPermissionMaskEnum.Write & oRow.OrgPermissionMask) != 0)
			{
                if (oRow.Org.Hired)
                {
                    aButtonCell2.Buttons = CellButtonsEnum.Other;
                }
                else
                {
                    aButtonCell2.Buttons = CellButtonsEnum.Hire;
                }
			}
			else
			{
				aButtonCell2.Buttons = CellButtonsEnum.None;
			}

			// Stored so the button cell carries its own person's ID.
			aButtonCell2.EmployeeID = oRow.PersonID;
			oValues.Add(aButtonCell2);
            
			//Titles
			if (oFields.BinarySearch(PeopleFieldEnum.Title) >= 0)
			{
				// Work fields gate on the Read bit of WorkPermissionMask. With the bit the cell is
				// Normal; without it the cell is ReadOnly and shows tNoPermission on a write
				// attempt. A person with no Work record gets DBNull.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.Title;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.Title;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//First Name
			if (oFields.BinarySearch(PeopleFieldEnum.FirstName) >= 0)
			{
				// First name follows the same Work gating. ColumnID stores the field so Save can
				// cast it back to PeopleFieldEnum.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.FirstName;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.FirstName;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Middle Name
			if (oFields.BinarySearch(PeopleFieldEnum.MiddleName) >= 0)
			{
				// Middle name cell. A missing Work record gives DBNull, which the column shows as
				// its NullText.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.MiddleName;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.MiddleName;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Last Name
			if (oFields.BinarySearch(PeopleFieldEnum.LastName) >= 0)
			{
				// Last name cell, with the same Work rules.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.LastName;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.LastName;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Suffix
			if (oFields.BinarySearch(PeopleFieldEnum.Suffix) >= 0)
			{
				// Suffix cell, holding the record's suffix text, which the DropDown combo also
				// accepts as typed text.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.Suffix;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.Suffix;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Credentials
			if (oFields.BinarySearch(PeopleFieldEnum.Credentials) >= 0)
			{
				// Credentials cell, with Work gating.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.Credentials;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.Credentials;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Gender
			if (oFields.BinarySearch(PeopleFieldEnum.Male) >= 0)
			{
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.Male;
				// Stored as 1 or 0, the values the gender combo's items carry; Type is set to
				// bool.
				oCell.Type = typeof(bool);

				if (oRow.Work == null)
					oCell.Value = DBNull.Value;
				else if (oRow.Work.Male) 
					oCell.Value = 1;
				else
					oCell.Value = 0;

				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Email
			if (oFields.BinarySearch(PeopleFieldEnum.WorkEmail) >= 0)
			{
				// Work e-mail cell, with Work gating.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.WorkEmail;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.WorkEmail;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Work Phone Extension
			if ((oFields.BinarySearch(PeopleFieldEnum.CombinedPhonesWorkPhone) >= 0) ||
				(oFields.BinarySearch(PeopleFieldEnum.WorkXtn) >= 0) ||
				(oFields.BinarySearch(PeopleFieldEnum.WorkPhone) >= 0))
			{
				// One cell for whichever phone fields were chosen. ColumnID is always
				// CombinedPhonesWorkPhone so Save splits it, and the value is the Work record's
				// FullWorkPhone.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.CombinedPhonesWorkPhone;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.FullWorkPhone;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Work Phone Note
			if (oFields.BinarySearch(PeopleFieldEnum.WorkPhoneNote) >= 0)
			{
				// Work phone note cell.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.WorkPhoneNote;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.WorkPhoneNote;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Work Fax
			if (oFields.BinarySearch(PeopleFieldEnum.WorkFax) >= 0)
			{
				// Work fax cell.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int) PeopleFieldEnum.WorkFax;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.WorkFax;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Toll Free Phone
			if (oFields.BinarySearch(PeopleFieldEnum.TollFreePhone) >= 0)
			{
				// Toll-free phone cell.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.TollFreePhone;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.TollFreePhone;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Mobile Phone
			if (oFields.BinarySearch(PeopleFieldEnum.MobilePhone) >= 0)
			{
				// Mobile phone cell.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.MobilePhone;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.MobilePhone;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Office Phone
			if (oFields.BinarySearch(PeopleFieldEnum.HomeOfficePhone) >= 0)
			{
				// The read test uses HomePermissionMask, while the value comes from the Work
				// record.
				isReadable = ((CommonRules.HomePermissionMaskEnum.Read & oRow.HomePermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.HomeOfficePhone;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.HomeOfficePhone;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Pager
			if (oFields.BinarySearch(PeopleFieldEnum.Pager) >= 0)
			{
				// Pager cell, with Work gating.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.Pager;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.Pager;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Note
			if (oFields.BinarySearch(PeopleFieldEnum.Note) >= 0)
			{
				// Note cell, with Work gating.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.Note;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.Note;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Work Address
			if (oFields.BinarySearch(PeopleFieldEnum.FullWorkAddress) >= 0)
			{
				// The full work address text becomes the button column's displayed value.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.FullWorkAddress;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.FullWorkAddress;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.WorkAddress) >= 0)
			{
				// Work address line one cell.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.WorkAddress;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.WorkAddress;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.WorkAddress2) >= 0)
			{
				// Work address line two cell.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.WorkAddress2;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.WorkAddress2;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.WorkCity) >= 0)
			{
				// Work city cell.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.WorkCity;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.WorkCity;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.WorkState) >= 0)
			{
				// Work state text, shown in the DropDown combo even when it is not one of the
				// loaded regions.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.WorkState;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.WorkState;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.WorkZip) >= 0)
			{
				// Work postal code cell.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.WorkZip;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.WorkZip;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.WorkCountry) >= 0)
			{
				// Work country cell, the last field read from the Work record.
				isReadable = ((CommonRules.WorkPermissionMaskEnum.Read & oRow.WorkPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.WorkCountry;
				oCell.Value = (oRow.Work == null) ? DBNull.Value : (object) oRow.Work.WorkCountry;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Home Email
			if (oFields.BinarySearch(PeopleFieldEnum.HomeEmail) >= 0)
			{
				// Home fields gate on the Read bit of HomePermissionMask and read from the Home
				// record; a person without one gets DBNull.
				isReadable = ((CommonRules.HomePermissionMaskEnum.Read & oRow.HomePermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.HomeEmail;
				oCell.Value = (oRow.Home == null) ? DBNull.Value : (object) oRow.Home.HomeEmail;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Home Phone
			if (oFields.BinarySearch(PeopleFieldEnum.HomePhone) >= 0)
			{
				// Home phone cell.
				isReadable = ((CommonRules.HomePermissionMaskEnum.Read & oRow.HomePermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.HomePhone;
				oCell.Value = (oRow.Home == null) ? DBNull.Value : (object) oRow.Home.HomePhone;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Home Fax
			if (oFields.BinarySearch(PeopleFieldEnum.HomeFax) >= 0)
			{
				// Home fax cell.
				isReadable = ((CommonRules.HomePermissionMaskEnum.Read & oRow.HomePermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.HomeFax;
				oCell.Value = (oRow.Home == null) ? DBNull.Value : (object) oRow.Home.HomeFax;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Home Address
			if (oFields.BinarySearch(PeopleFieldEnum.FullHomeAddress) >= 0)
			{
				// The full home address text becomes the button column's displayed value.
				isReadable = ((CommonRules.HomePermissionMaskEnum.Read & oRow.HomePermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.FullHomeAddress;
				oCell.Value = (oRow.Home == null) ? DBNull.Value : (object) oRow.Home.FullHomeAddress;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.HomeAddress) >= 0)
			{
				// Home address line one cell.
				isReadable = ((CommonRules.HomePermissionMaskEnum.Read & oRow.HomePermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.HomeAddress;
				oCell.Value = (oRow.Home == null) ? DBNull.Value : (object) oRow.Home.HomeAddress;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.HomeAddress2) >= 0)
			{
				// Home address line two cell.
				isReadable = ((CommonRules.HomePermissionMaskEnum.Read & oRow.HomePermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.HomeAddress2;
				oCell.Value = (oRow.Home == null) ? DBNull.Value : (object) oRow.Home.HomeAddress2;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.HomeCity) >= 0)
			{
				// Home city cell.
				isReadable = ((CommonRules.HomePermissionMaskEnum.Read & oRow.HomePermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.HomeCity;
				oCell.Value = (oRow.Home == null) ? DBNull.Value : (object) oRow.Home.HomeCity;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.HomeState) >= 0)
			{
				// Home state cell.
				isReadable = ((CommonRules.HomePermissionMaskEnum.Read & oRow.HomePermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.HomeState;
				oCell.Value = (oRow.Home == null) ? DBNull.Value : (object) oRow.Home.HomeState;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.HomeZip) >= 0)
			{
				// Home postal code cell.
				isReadable = ((CommonRules.HomePermissionMaskEnum.Read & oRow.HomePermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.HomeZip;
				oCell.Value = (oRow.Home == null) ? DBNull.Value : (object) oRow.Home.HomeZip;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.HomeCountry) >= 0)
			{
				// Home country cell, the last field read from the Home record.
				isReadable = ((CommonRules.HomePermissionMaskEnum.Read & oRow.HomePermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.HomeCountry;
				oCell.Value = (oRow.Home == null) ? DBNull.Value : (object) oRow.Home.HomeCountry;
				oCell.Behavior = (isReadable) ? CellBehaviorEnum.Normal : 
					CellBehaviorEnum.ReadOnly;
				oCell.MessageOnWriteAttempt = this.tNoPermission;

				oValues.Add(oCell);
			}

			//Race
			if ((oFields.BinarySearch(PeopleFieldEnum.RaceID) >= 0))
			{
				// Personal fields use three tests. The PersonalHistoryAccess role bit decides
				// whether the field applies; without it the cell gets Null behavior and the Not
				// Applicable texts. The Read bit picks Normal or ReadOnly. The history bit picks
				// the empty text: <Unspecified> with it, <No Permission> without. Example: role
				// and history bits set, Read bit clear gives a ReadOnly cell that shows
				// <Unspecified> when empty.
				bool personalPermission;
				bool personalHistory;
				bool persHist;

				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.RaceID;

				// Stores the race ID, the same kind of value as the ListItem entries in the race
				// combo.
				oCell.Value = (oRow.PersonalExt == null) ? 
					(object) DBNull.Value : (object) oRow.PersonalExt.RaceID;

				if (persHist)
					oCell.Behavior = (personalPermission) ? 
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.SSN) >= 0)
			{
				bool personalPermission;
				bool personalHistory;
				bool persHist;

				// Example for a person without the role bit: the cell gets Null behavior,
				// tNotApplicable as its message and <Not Applicable> as its empty text, whatever
				// the two permission bits say.
				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.SSN;
				oCell.Value = (oRow.PersonalExt == null) ?
					(object) DBNull.Value : (object) oRow.PersonalExt.SSN;

				if (persHist)
					oCell.Behavior = (personalPermission) ? 
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.DOB) >= 0)
			{
				bool personalPermission;
				bool personalHistory;
				bool persHist;
				
				// Example: role bit and Read bit set, history bit clear gives a Normal cell that
				// shows <No Permission> when its value is empty.
				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.DOB;
				oCell.Type = typeof(NullableID);

				if (oRow.PersonalExt == null) 
				{
					oCell.Value = DBNull.Value;
				} 
				else 
				{ 
					// When the record exists, the value is a NullableDate built from the DOBIsNull
					// flag and the date, not DBNull.
					oCell.Value = new NullableDate(oRow.PersonalExt.DOBIsNull, oRow.PersonalExt.DOB);
				} 

				if (persHist)
					oCell.Behavior = (personalPermission) ? 
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.DriverLicense) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				// Driver's license cell, following the personal rules.
				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.DriverLicense;
				oCell.Value = (oRow.PersonalExt == null) ?
					(object) DBNull.Value : (object) oRow.PersonalExt.DriverLicense;

				if (persHist)
					oCell.Behavior = (personalPermission) ? 
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.DriverLicenseExpires) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.DriverLicenseExpires;
				oCell.Type = typeof(NullableID);

				if (oRow.PersonalExt == null) 
				{
					oCell.Value = DBNull.Value;
				} 
				else 
				{ 
					// The record's IsNull flag turns the stored date into DBNull, so the cell
					// shows its NullText instead of a placeholder date.
					oCell.Value = (oRow.PersonalExt.DriverLicenseExpiresIsNull) ? 
						DBNull.Value : (object) oRow.PersonalExt.DriverLicenseExpires;
				} 

				if (persHist)
					oCell.Behavior = (personalPermission) ? 
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.InsuranceExpires) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				// Insurance expiry cell, with the same IsNull handling as the license date.
				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.InsuranceExpires;
				oCell.Type = typeof(NullableID);

				if (oRow.PersonalExt == null) 
				{
					oCell.Value = DBNull.Value;
				} 
				else 
				{ 
					oCell.Value = (oRow.PersonalExt.InsuranceExpiresIsNull) ? 
						DBNull.Value : (object) oRow.PersonalExt.InsuranceExpires;
				}

				if (persHist)
					oCell.Behavior = (personalPermission) ? 
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.MilitaryServiceMask) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.MilitaryServiceMask;

				if (oRow.PersonalExt == null) 
				{
					oCell.Value = DBNull.Value;
				} 
				else 
				{ 
					string militaryServicesString = ApexBaseClasses.StringUtilities.
						FormatObjectName(oRow.PersonalExt.MilitaryServiceMask.ToString());
					
					// Formatted text equal to the literal with a leading space is stored as
					// DBNull, so the empty text appears instead.
					oCell.Value = militaryServicesString.Equals(" None") ? 
						DBNull.Value : (object) militaryServicesString;
				}

				if (persHist)
					oCell.Behavior = (personalPermission) ? 
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					// With the history bit, an empty military service shows <None> rather than
					// <Unspecified>.
					oCell.NullText = (personalHistory ? "<None>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.Spouse) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				// Spouse cell, following the personal rules.
				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.Spouse;
				oCell.Value = (oRow.PersonalExt == null) ?
					(object) DBNull.Value : (object) oRow.PersonalExt.Spouse;

				if (persHist)
					oCell.Behavior = (personalPermission) ? 
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.Children) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				// Children cell, following the personal rules.
				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.Children;
				oCell.Value = (oRow.PersonalExt == null) ?
					(object) DBNull.Value : (object) oRow.PersonalExt.Children;

				if (persHist)
					oCell.Behavior = (personalPermission) ? 
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.MaritalStatus) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.MaritalStatus;
				// Stores MaritalStatusID, an ID like the ListItem entries the marital status combo
				// receives.
				oCell.Value = (oRow.PersonalExt == null) ?
					(object) DBNull.Value : (object) oRow.PersonalExt.MaritalStatusID;

				if (persHist)
					oCell.Behavior = (personalPermission) ? 
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.Smoker) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				// Smoker cell, whose value feeds the check box column.
				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.Smoker;
				oCell.Value = (oRow.PersonalExt == null) ?
					(object) DBNull.Value : (object) oRow.PersonalExt.Smoker;

				if (persHist)
					oCell.Behavior = (personalPermission) ? 
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.Disabled) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				// Disabled cell, whose value feeds the check box column.
				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.Disabled;
				oCell.Value = (oRow.PersonalExt == null) ?
					(object) DBNull.Value : (object) oRow.PersonalExt.Disabled;

				if (persHist)
					oCell.Behavior = (personalPermission) ? 
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.I9Status) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.I9Status;
				// Stores I9StatusID for the combo's ListItem entries.
				oCell.Value = (oRow.PersonalExt == null) ?
					(object) DBNull.Value : (object) oRow.PersonalExt.I9StatusID;

				if (persHist)
					oCell.Behavior = (personalPermission) ? 
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.RenewI9Status) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.RenewI9Status;
				oCell.Type = typeof(NullableID);

				if (oRow.PersonalExt == null) 
				{
					oCell.Value = DBNull.Value;
				} 
				else 
				{ 
					// RenewI9Status date, with DBNull when the record's IsNull flag is set.
					oCell.Value = (oRow.PersonalExt.RenewI9StatusIsNull) ? 
						DBNull.Value : (object) oRow.PersonalExt.RenewI9Status;
				}

				if (persHist)
					oCell.Behavior = (personalPermission) ? 
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.CountryOfCitizenship) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.CountryOfCitizenship;
				// Country of citizenship text from the personal record.
				oCell.Value = (oRow.PersonalExt == null) ?
					(object) DBNull.Value : (object) oRow.PersonalExt.CountryOfCitizenship;

				if (persHist)
					oCell.Behavior = (personalPermission) ? 
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.Visa) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.Visa;
				// Visa cell, following the personal rules.
				oCell.Value = (oRow.PersonalExt == null) ?
					(object) DBNull.Value : (object) oRow.PersonalExt.Visa;

				if (persHist)
					oCell.Behavior = (personalPermission) ?
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.VisaExpires) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.VisaExpires;
				oCell.Type = typeof(NullableID);

				if (oRow.PersonalExt == null) 
				{
					oCell.Value = DBNull.Value;
				} 
				else 
				{ 
					// Visa expiry date, with DBNull when the record's IsNull flag is set.
					oCell.Value = (oRow.PersonalExt.VisaExpiresIsNull) ? 
						DBNull.Value : (object) oRow.PersonalExt.VisaExpires;
				}

				if (persHist)
					oCell.Behavior = (personalPermission) ?
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.Passport) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.Passport;
				// Passport cell, following the personal rules.
				oCell.Value = (oRow.PersonalExt == null) ?
					(object) DBNull.Value : (object) oRow.PersonalExt.Passport;

				if (persHist)
					oCell.Behavior = (personalPermission) ?
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.PassportExpires) >= 0)
			{
				bool personalPermission;
				bool personalHistory;

				bool persHist;

				persHist = ((CommonRules.RoleMaskEnum.PersonalHistoryAccess &
					oRow.RoleMask) != 0);
				
				personalHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				personalPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.PassportExpires;
				oCell.Type = typeof(NullableID);

				if (oRow.PersonalExt == null) 
				{
					oCell.Value = DBNull.Value;
				} 
				else 
				{ 
					// Passport expiry date, with DBNull when the record's IsNull flag is set; this
					// is the last personal field.
					oCell.Value = (oRow.PersonalExt.PassportExpiresIsNull) ? 
						DBNull.Value : (object) oRow.PersonalExt.PassportExpires ;
				}

				if (persHist)
					oCell.Behavior = (personalPermission) ?
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (persHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (personalHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.ShiftID) >= 0)
			{
				bool orgPermission;
				bool orgHistory;

				bool orgHis;

				// Org fields decide applicability with the OrgHistoryAccess role bit. For the
				// shift cell, the history and read tests both use PersonalPermissionMask.
				orgHis = ((CommonRules.RoleMaskEnum.OrgHistoryAccess &
					oRow.RoleMask) != 0);
				
				orgHistory = ((CommonRules.PersonalPermissionMaskEnum.PersonalHistoryAccess & 
					oRow.PersonalPermissionMask) != 0);

				orgPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.ShiftID;
				oCell.Value = (oRow.Org == null) ?
					(object) DBNull.Value : (object) oRow.Org.ShiftID;

				if (orgHis)
					oCell.Behavior = (orgPermission) ?
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (orgHis) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (orgHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.ManagerID) >= 0)
			{
				bool orgPermission;
				bool orgHistory;

				bool orgHis;

				orgHis = ((CommonRules.RoleMaskEnum.OrgHistoryAccess &
					oRow.RoleMask) != 0);
				
				// Manager tests all use OrgPermissionMask. A null ManagerID becomes DBNull and,
				// with the history bit, shows <None>.
				orgHistory = ((CommonRules.OrgPermissionMaskEnum.OrgHistoryAccess & 
					oRow.OrgPermissionMask) != 0);

				orgPermission = ((CommonRules.OrgPermissionMaskEnum.Read & 
					oRow.OrgPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.ManagerID;
				oCell.Type = typeof(NullableID);
				
				if (oRow.Org == null) 
				{
					oCell.Value = DBNull.Value;
				} 
				else 
				{ 
					oCell.Value = (oRow.Org.ManagerIDIsNull) ? 
						DBNull.Value : (object) oRow.Org.ManagerID;
				}
				
				if (orgHis)
					oCell.Behavior = (orgPermission) ?
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (orgHis) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (orgHistory ? "<None>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.DivisionID) >= 0)
			{
				bool orgPermission;
				bool orgHistory;

				bool orgHis;

				// Division cell. The three tests use the role mask and OrgPermissionMask.
				orgHis = ((CommonRules.RoleMaskEnum.OrgHistoryAccess &
					oRow.RoleMask) != 0);
				
				orgHistory = ((CommonRules.OrgPermissionMaskEnum.OrgHistoryAccess & 
					oRow.OrgPermissionMask) != 0);

				orgPermission = ((CommonRules.OrgPermissionMaskEnum.Read & 
					oRow.OrgPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.DivisionID;
				oCell.Value = (oRow.Org == null) ?
					(object) DBNull.Value : (object) oRow.Org.DivisionID;
				
				if (orgHis)
					oCell.Behavior = (orgPermission) ?
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (orgHis) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (orgHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.LocationID) >= 0)
			{
				bool orgPermission;
				bool orgHistory;

				bool orgHis;

				// Location cell, with the same org tests as the division cell.
				orgHis = ((CommonRules.RoleMaskEnum.OrgHistoryAccess &
					oRow.RoleMask) != 0);
				
				orgHistory = ((CommonRules.OrgPermissionMaskEnum.OrgHistoryAccess & 
					oRow.OrgPermissionMask) != 0);

				orgPermission = ((CommonRules.OrgPermissionMaskEnum.Read & 
					oRow.OrgPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.LocationID;
				oCell.Value = (oRow.Org == null) ?
					(object) DBNull.Value : (object) oRow.Org.LocationID;
				
				if (orgHis)
					oCell.Behavior = (orgPermission) ?
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (orgHis) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (orgHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.DepartmentID) >= 0)
			{
				bool orgPermission;
				bool orgHistory;

				bool orgHis;

				// Department cell, with the same org tests.
				orgHis = ((CommonRules.RoleMaskEnum.OrgHistoryAccess &
					oRow.RoleMask) != 0);
				
				orgHistory = ((CommonRules.OrgPermissionMaskEnum.OrgHistoryAccess & 
					oRow.OrgPermissionMask) != 0);

				orgPermission = ((CommonRules.OrgPermissionMaskEnum.Read & 
					oRow.OrgPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.DepartmentID;
				oCell.Value = (oRow.Org == null) ?
					(object) DBNull.Value : (object) oRow.Org.DepartmentID;
				
				if (orgHis)
					oCell.Behavior = (orgPermission) ?
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (orgHis) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (orgHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.LastPositionID) >= 0)
			{
				bool orgPermission;
				bool orgHistory;

				bool orgHis;

				orgHis = ((CommonRules.RoleMaskEnum.OrgHistoryAccess &
					oRow.RoleMask) != 0);
				
				orgHistory = ((CommonRules.OrgPermissionMaskEnum.OrgHistoryAccess & 
					oRow.OrgPermissionMask) != 0);

				// Applicability and empty text come from org bits, while Normal versus ReadOnly
				// follows the Read bit of PersonalPermissionMask.
				orgPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.LastPositionID;
				oCell.Type = typeof(NullableID);

				if (oRow.Org == null) 
				{
					oCell.Value = DBNull.Value;
				} 
				else 
				{ 
					// LastPositionID.IsNull decides whether the cell is empty, but the value shown
					// is LastPosition. An empty cell with the history bit reads <To Be
					// Determined>.
					oCell.Value = (oRow.Org.LastPositionID.IsNull) ? 
						(object) DBNull.Value : (object) oRow.Org.LastPosition;
				}

				if (orgHis)
					oCell.Behavior = (orgPermission) ?
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (orgHis) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (orgHistory ? "<To Be Determined>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.LastStatusID) >= 0)
			{
				bool orgPermission;
				bool orgHistory;

				bool orgHis;

				orgHis = ((CommonRules.RoleMaskEnum.OrgHistoryAccess &
					oRow.RoleMask) != 0);
				
				orgHistory = ((CommonRules.OrgPermissionMaskEnum.OrgHistoryAccess & 
					oRow.OrgPermissionMask) != 0);

				orgPermission = ((CommonRules.PersonalPermissionMaskEnum.Read & 
					oRow.PersonalPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.LastStatusID;
				oCell.Type = typeof(NullableID);

				if (oRow.Org == null) 
				{
					oCell.Value = DBNull.Value;
				} 
				else 
				{ 
					// Same pattern as last position: emptiness comes from LastStatusID, and the
					// displayed value is Status.
					oCell.Value = (oRow.Org.LastStatusID.IsNull) ? 
						(object) DBNull.Value : (object) oRow.Org.Status;
				}

				if (orgHis)
					oCell.Behavior = (orgPermission) ?
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (orgHis) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (orgHistory ? "<To Be Determined>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.SeniorityBegins) >= 0)
			{
				bool orgPermission;
				bool orgHistory;

				bool orgHis;

				orgHis = ((CommonRules.RoleMaskEnum.OrgHistoryAccess &
					oRow.RoleMask) != 0);
				
				orgHistory = ((CommonRules.OrgPermissionMaskEnum.OrgHistoryAccess & 
					oRow.OrgPermissionMask) != 0);

				orgPermission = ((CommonRules.OrgPermissionMaskEnum.Read & 
					oRow.OrgPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.SeniorityBegins;
				// Seniority start cell, typed int, with the org tests taken from
				// OrgPermissionMask.
				oCell.Type = typeof(int);

				oCell.Value = (oRow.Org == null) ? 
					DBNull.Value : (object) oRow.Org.SeniorityBegins;

				if (orgHis)
					oCell.Behavior = (orgPermission) ?
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (orgHis) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (orgHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.NextEvaluation) >= 0)
			{
				bool reviewPermission;
				bool review;
				bool reviewHist;
				
				// Review fields use the ReviewHistoryAccess role bit and ReviewPermissionMask.
				reviewHist = ((CommonRules.RoleMaskEnum.ReviewHistoryAccess &
					oRow.RoleMask) != 0);
				
				review = ((CommonRules.ReviewPermissionMaskEnum.ReviewHistoryAccess & 
					oRow.ReviewPermissionMask) != 0);

				reviewPermission = ((CommonRules.ReviewPermissionMaskEnum.Read & 
					oRow.ReviewPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.NextEvaluation;
				oCell.Type = typeof(NullableID);

				if (oRow.Review == null) 
				{
					oCell.Value = DBNull.Value;
				} 
				else 
				{ 
					// Uses NextPerformanceReview.Value whenever a Review record exists.
					oCell.Value = 
						 oRow.Review.NextPerformanceReview.Value;
				}

				if (reviewHist)
					oCell.Behavior = (reviewPermission) ?
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (reviewHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (review ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.EvaluationRating) >= 0)
			{

				bool reviewPermission;
				bool review;
				bool reviewHist;
				
				// Rating cell, with the same review tests as the next evaluation.
				reviewHist = ((CommonRules.RoleMaskEnum.ReviewHistoryAccess &
					oRow.RoleMask) != 0);
				
				review = ((CommonRules.ReviewPermissionMaskEnum.ReviewHistoryAccess & 
					oRow.ReviewPermissionMask) != 0);

				reviewPermission = ((CommonRules.ReviewPermissionMaskEnum.Read & 
					oRow.ReviewPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.EvaluationRating;

				oCell.Value = (oRow.Review == null) ?
					(object) DBNull.Value : (object) oRow.Review.Rating;

				if (reviewHist)
					oCell.Behavior = (reviewPermission) ?
					CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (reviewHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (review ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.EvaluationSalaryPerYear) >= 0)
			{
				bool compPermission;
				bool comp;
				bool compHist;
				
				// Compensation fields use CompensationHistoryAccess and
				// CompensationPermissionMask.
				compHist = ((CommonRules.RoleMaskEnum.CompensationHistoryAccess &
					oRow.RoleMask) != 0);
				
				comp = ((CommonRules.CompensationPermissionMaskEnum.CompensationHistoryAccess & 
					oRow.CompensationPermissionMask) != 0);

				compPermission = ((CommonRules.CompensationPermissionMaskEnum.Read & 
					oRow.CompensationPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.EvaluationSalaryPerYear;
				// The amount is formatted with two decimals, so 52000 becomes 52000.00. A null
				// amount is DBNull and, with the history bit, shows <No Compensation>.
				oCell.Value = (oRow.Compensation.IsNull) ?
					(object) DBNull.Value : (object) oRow.Compensation.Decimal.ToString("0.00");

				if (compHist)
					oCell.Behavior = (compPermission) ?
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (compHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (comp ? "<No Compensation>" : 
						this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			// Compensation and Commission Employee have no values here; their empty cells keep the
			// later cells under their columns.
			foreach (PeopleFieldEnum eField in new PeopleFieldEnum[] { PeopleFieldEnum.Compensation, PeopleFieldEnum.CommissionEmployee })
			{
				// The same BinarySearch test Requery uses, so a cell exists exactly when its
				// column does.
				if (oFields.BinarySearch(eField) >= 0)
				{
					oCell = new PossibleReadOnlyCell();
					oCell.RowID = oRow.PersonID;
					oCell.ColumnID = (int) eField;
					oCell.Behavior = CellBehaviorEnum.Null;
					oValues.Add(oCell);
				}
			}

			if (oFields.BinarySearch(PeopleFieldEnum.SuccessorNames) >= 0)
			{
				bool sucsPermission;
				bool sucs;
				bool sucHist;
				
				// Succession fields use the SuccessionHistoryAccess role bit. Successor fields
				// read SuccessorPermissionMask; with the history bit, an empty value shows <None>.
				sucHist = ((CommonRules.RoleMaskEnum.SuccessionHistoryAccess &
					oRow.RoleMask) != 0);
				
				sucs = ((CommonRules.SuccessorPermissionMaskEnum.SuccessionHistoryAccess & 
					oRow.SuccessorPermissionMask) != 0);

				sucsPermission = ((CommonRules.SuccessorPermissionMaskEnum.Read & 
					oRow.SuccessorPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.SuccessorNames;
				// Taken directly from SuccessorNames.Value, with no record check as used for the
				// other sections.
				oCell.Value = oRow.SuccessorNames.Value;

				if (sucHist)
					oCell.Behavior = (sucsPermission) ?
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (sucHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (sucs ? "<None>" : 
						this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.SuccessorsInitials) >= 0)
			{
				bool sucsPermission;
				bool sucs;
				bool sucHist;
				
				sucHist = ((CommonRules.RoleMaskEnum.SuccessionHistoryAccess &
					oRow.RoleMask) != 0);
				
				sucs = ((CommonRules.SuccessorPermissionMaskEnum.SuccessionHistoryAccess & 
					oRow.SuccessorPermissionMask) != 0);

				sucsPermission = ((CommonRules.SuccessorPermissionMaskEnum.Read & 
					oRow.SuccessorPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.SuccessorsInitials;
				// Successor initials, with the same tests as successor names.
				oCell.Value = oRow.SuccessorInitials.Value;

				if (sucHist)
					oCell.Behavior = (sucsPermission) ?
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (sucHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (sucs ? "<None>" : 
						this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.SucceedsNames) >= 0)
			{
				bool sucsPermission;
				bool sucs;
				bool sucHist;
				
				sucHist = ((CommonRules.RoleMaskEnum.SuccessionHistoryAccess &
					oRow.RoleMask) != 0);
				
				// Succeeds fields test the SuccessorPermissionMaskEnum bits against
				// SucceedsPermissionMask.
				sucs = ((CommonRules.SuccessorPermissionMaskEnum.SuccessionHistoryAccess & 
					oRow.SucceedsPermissionMask) != 0);

				sucsPermission = ((CommonRules.SuccessorPermissionMaskEnum.Read & 
					oRow.SucceedsPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.SucceedsNames;
				oCell.Value = oRow.SucceedsNames.Value;

				if (sucHist)
					oCell.Behavior = (sucsPermission) ?
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (sucHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (sucs ? "<None>" : 
						this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.SucceedsInitials) >= 0)
			{
				bool sucsPermission;
				bool sucs;
				bool sucHist;
				
				sucHist = ((CommonRules.RoleMaskEnum.SuccessionHistoryAccess &
					oRow.RoleMask) != 0);
				
				// SucceedsInitials cell, with the same tests as SucceedsNames.
				sucs = ((CommonRules.SuccessorPermissionMaskEnum.SuccessionHistoryAccess & 
					oRow.SucceedsPermissionMask) != 0);

				sucsPermission = ((CommonRules.SuccessorPermissionMaskEnum.Read & 
					oRow.SucceedsPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.SucceedsInitials;
				oCell.Value = oRow.SucceedsInitials.Value;

				if (sucHist)
					oCell.Behavior = (sucsPermission) ?
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (sucHist) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (sucs ? "<None>" : 
						this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.ApplicantActiveApplicant) >= 0)
			{
				bool appPermission;
				bool appHistory;
				bool app;
				
				// Applicant fields use ApplicantAccess both as the role bit that decides
				// applicability and as the permission bit that picks <Unspecified> over <No
				// Permission>.
				app = ((CommonRules.RoleMaskEnum.ApplicantAccess &
					oRow.RoleMask) != 0);
				
				appHistory = ((CommonRules.ApplicantPermissionMaskEnum.ApplicantAccess & 
					oRow.ApplicantPermissionMask) != 0);

				appPermission = ((CommonRules.ApplicantPermissionMaskEnum.Read & 
					oRow.ApplicantPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.ApplicantActiveApplicant;
				// A person without an Applicant record gets DBNull.
				oCell.Value = (oRow.Applicant == null) ? DBNull.Value :
					(object) oRow.Applicant.ActiveApplicant;

				if (app)
					oCell.Behavior = (appPermission) ? 
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (app) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (appHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.ApplicantCurrentEmployer) >= 0)
			{
				bool appPermission;
				bool appHistory;
				bool app;
				
				app = ((CommonRules.RoleMaskEnum.ApplicantAccess &
					oRow.RoleMask) != 0);
				
				appHistory = ((CommonRules.ApplicantPermissionMaskEnum.ApplicantAccess & 
					oRow.ApplicantPermissionMask) != 0);

				appPermission = ((CommonRules.ApplicantPermissionMaskEnum.Read & 
					oRow.ApplicantPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.ApplicantCurrentEmployer;
				// Current employer text from the Applicant record.
				oCell.Value = (oRow.Applicant == null) ? 
					(object) DBNull.Value : (object) oRow.Applicant.CurrentEmployer;

				if (app)
					oCell.Behavior = (appPermission) ?
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (app) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (appHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.ApplicantCurrentTitle) >= 0)
			{
				bool appPermission;
				bool appHistory;
				bool app;
				
				app = ((CommonRules.RoleMaskEnum.ApplicantAccess &
					oRow.RoleMask) != 0);
				
				appHistory = ((CommonRules.ApplicantPermissionMaskEnum.ApplicantAccess & 
					oRow.ApplicantPermissionMask) != 0);

				appPermission = ((CommonRules.ApplicantPermissionMaskEnum.Read & 
					oRow.ApplicantPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.ApplicantCurrentTitle;
				// Current job title from the Applicant record.
				oCell.Value = (oRow.Applicant == null) ? 
					(object) DBNull.Value : (object) oRow.Applicant.CurrentJobTitle;

				if (app)
					oCell.Behavior = (appPermission) ?
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (app) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (appHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.ApplicantFollowUp) >= 0)
			{
				bool appPermission;
				bool appHistory;
				bool app;
				
				app = ((CommonRules.RoleMaskEnum.ApplicantAccess &
					oRow.RoleMask) != 0);
				
				appHistory = ((CommonRules.ApplicantPermissionMaskEnum.ApplicantAccess & 
					oRow.ApplicantPermissionMask) != 0);

				appPermission = ((CommonRules.ApplicantPermissionMaskEnum.Read & 
					oRow.ApplicantPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.ApplicantFollowUp;
				oCell.Type = typeof(NullableID);

				if (oRow.Applicant == null) 
				{
					oCell.Value = DBNull.Value;
				} 
				else 
				{ 
					// Follow-up date, with DBNull when the record's IsNull flag is set.
					oCell.Value = (oRow.Applicant.FollowUpIsNull) ? 
						DBNull.Value : (object) oRow.Applicant.FollowUp;
				}

				if (app)
					oCell.Behavior = (appPermission) ?
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (app) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (appHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.ApplicantPayExpectationMax) >= 0)
			{
				bool appPermission;
				bool appHistory;
				bool app;
				
				app = ((CommonRules.RoleMaskEnum.ApplicantAccess &
					oRow.RoleMask) != 0);
				
				appHistory = ((CommonRules.ApplicantPermissionMaskEnum.ApplicantAccess & 
					oRow.ApplicantPermissionMask) != 0);

				appPermission = ((CommonRules.ApplicantPermissionMaskEnum.Read & 
					oRow.ApplicantPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.ApplicantPayExpectationMax;
				// Highest expected pay from the Applicant record.
				oCell.Value = (oRow.Applicant == null) ? 
					(object) DBNull.Value : (object) oRow.Applicant.PayExpectationMax;

				if (app)
					oCell.Behavior = (appPermission) ?
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (app) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (appHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.ApplicantPayExpectationMin) >= 0)
			{
				bool appPermission;
				bool appHistory;
				bool app;
				
				app = ((CommonRules.RoleMaskEnum.ApplicantAccess &
					oRow.RoleMask) != 0);
				
				appHistory = ((CommonRules.ApplicantPermissionMaskEnum.ApplicantAccess & 
					oRow.ApplicantPermissionMask) != 0);

				appPermission = ((CommonRules.ApplicantPermissionMaskEnum.Read & 
					oRow.ApplicantPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.ApplicantPayExpectationMin;
				// Lowest expected pay from the Applicant record.
				oCell.Value = (oRow.Applicant == null) ? 
					(object) DBNull.Value : (object) oRow.Applicant.PayExpectationMin;

				if (app)
					oCell.Behavior = (appPermission) ?
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (app) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (appHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.ApplicantPayRangePeriodID) >= 0)
			{
				bool appPermission;
				bool appHistory;
				bool app;
				
				app = ((CommonRules.RoleMaskEnum.ApplicantAccess &
					oRow.RoleMask) != 0);
				
				appHistory = ((CommonRules.ApplicantPermissionMaskEnum.ApplicantAccess & 
					oRow.ApplicantPermissionMask) != 0);

				appPermission = ((CommonRules.ApplicantPermissionMaskEnum.Read & 
					oRow.ApplicantPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.ApplicantPayRangePeriodID;
				// Pay range period ID, for the period combo's ListItem entries.
				oCell.Value = (oRow.Applicant == null) ?
					(object) DBNull.Value : (object) oRow.Applicant.PayRangePeriodID;

				if (app)
					oCell.Behavior = (appPermission) ?
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (app) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (appHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.ApplicantRecruiter) >= 0)
			{
				bool appPermission;
				bool appHistory;
				bool app;
				
				app = ((CommonRules.RoleMaskEnum.ApplicantAccess &
					oRow.RoleMask) != 0);
				
				appHistory = ((CommonRules.ApplicantPermissionMaskEnum.ApplicantAccess & 
					oRow.ApplicantPermissionMask) != 0);

				appPermission = ((CommonRules.ApplicantPermissionMaskEnum.Read & 
					oRow.ApplicantPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.ApplicantRecruiter;
				// The test is written the other way round, but the result is the same: recruiter
				// when a record exists, DBNull otherwise.
				oCell.Value = (oRow.Applicant != null) ?
					(object) oRow.Applicant.Recruiter : DBNull.Value;

				if (app)
					oCell.Behavior = (appPermission) ?
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (app) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (appHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.ApplicantRequisitionID) >= 0)
			{
				bool appPermission;
				bool appHistory;
				bool app;
				
				app = ((CommonRules.RoleMaskEnum.ApplicantAccess &
					oRow.RoleMask) != 0);
				
				appHistory = ((CommonRules.ApplicantPermissionMaskEnum.ApplicantAccess & 
					oRow.ApplicantPermissionMask) != 0);

				appPermission = ((CommonRules.ApplicantPermissionMaskEnum.Read & 
					oRow.ApplicantPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.ApplicantRequisitionID;

				if (oRow.Applicant == null) 
				{
					oCell.Value = DBNull.Value;
				} 
				else 
				{ 
					// Requisition ID, with DBNull when the record's IsNull flag is set.
					oCell.Value = (oRow.Applicant.RequisitionIDIsNull) ? 
						DBNull.Value : (object) oRow.Applicant.RequisitionID;
				}

				if (app)
					oCell.Behavior = (appPermission) ?
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (app) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (appHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.ApplicantStageID) >= 0)
			{
				bool appPermission;
				bool appHistory;
				bool app;
				
				app = ((CommonRules.RoleMaskEnum.ApplicantAccess &
					oRow.RoleMask) != 0);
				
				appHistory = ((CommonRules.ApplicantPermissionMaskEnum.ApplicantAccess & 
					oRow.ApplicantPermissionMask) != 0);

				appPermission = ((CommonRules.ApplicantPermissionMaskEnum.Read & 
					oRow.ApplicantPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.ApplicantStageID;
				// Stage ID from the Applicant record.
				oCell.Value = (oRow.Applicant == null) ?
					(object) DBNull.Value : (object) oRow.Applicant.StageID;

				if (app)
					oCell.Behavior = (appPermission) ?
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (app) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (appHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}
				
				oValues.Add(oCell);
			}

			if (oFields.BinarySearch(PeopleFieldEnum.ApplicantWillRelocate) >= 0)
			{
				bool appPermission;
				bool appHistory;
				bool app;
				
				app = ((CommonRules.RoleMaskEnum.ApplicantAccess &
					oRow.RoleMask) != 0);
				
				appHistory = ((CommonRules.ApplicantPermissionMaskEnum.ApplicantAccess & 
					oRow.ApplicantPermissionMask) != 0);

				appPermission = ((CommonRules.ApplicantPermissionMaskEnum.Read & 
					oRow.ApplicantPermissionMask) != 0);

				oCell = new PossibleReadOnlyCell();
				oCell.RowID = oRow.PersonID;
				oCell.ColumnID = (int)PeopleFieldEnum.ApplicantWillRelocate;
				// Will-relocate value for the last check box column.
				oCell.Value = (oRow.Applicant == null) ?
					(object) DBNull.Value : (object) oRow.Applicant.WillRelocate;

				if (app)
					oCell.Behavior = (appPermission) ?
						CellBehaviorEnum.Normal : CellBehaviorEnum.ReadOnly;
				else
					oCell.Behavior = CellBehaviorEnum.Null;

				if (app) 
				{
					oCell.MessageOnWriteAttempt = this.tNoPermission;
					oCell.NullText = (appHistory ? "<Unspecified>" : this.tNullTextForNoPermission);
				}
				else
				{
					oCell.MessageOnWriteAttempt = this.tNotApplicable;
					oCell.NullText = this.tNullTextForNotApplicable;
				}

				oValues.Add(oCell);
			}

			// The length is 3 plus one per selected field that has a block here, with the phone
			// trio counting once. Example: FirstName, LastName, WorkPhone and WorkXtn give 3 + 1 +
			// 1 + 1 = 6 values.
			return oValues;
		}

		/// <summary>
		/// Writes every pending cell edit in one transaction. Any failure rolls back, discards an
		/// error from the rollback itself and rethrows the original. The edit list, grid locks and
		/// Dirty are then left as they were, so the user can retry; only a commit clears them.
		/// </summary>
		public void Save()
		{
			m_oGlobal.Connection.Open();

			try
			{
				// Opened and closed around the transaction only, so the connection is closed again
				// for later queries.
				SqlTransaction aTransaction = m_oGlobal.Connection.BeginTransaction();

				try
				{
					this.Save(aTransaction);
					aTransaction.Commit();
				}
				catch
				{
					// swallow up errors on rollback failure
					try
					{
						aTransaction.Rollback();
					}
					catch
					{
						// eat exceptions that are because of the rollback, but
						// throw all other exceptions :)
					}

					// A bare throw keeps the original exception and its stack trace.
					throw;
				}
			}
			finally
			{
				// Closed after a commit and after a failure alike.
				m_oGlobal.Connection.Close();
			}

			// Reached only after the commit, so a failed save loses no edits.
			m_oEditedCells.Clear();
			m_oPersonIDsLockedByGrid.Clear();

			Dirty = false;
		}

		/// <summary>
		/// Runs inside the caller's transaction and never commits. Each edited cell becomes one
		/// PersonUpdateField call, or two for the combined phone.
		/// </summary>
		private void Save(SqlTransaction oTransaction)
		{
			// Finishes the grid's current edit before any cell value is read.
			this.EndCurrentEdit();

			int iXIndex;
			string tWorkPhone;
			string tPhone, tXtn;
			foreach (ApexBaseClasses.PossibleReadOnlyCell anUpdate in m_oEditedCells)
			{
				// The combined phone column is the one cell whose ColumnID is not a field written
				// directly.
				if (anUpdate.ColumnID == (int)PeopleFieldEnum.CombinedPhonesWorkPhone)
				{
					iXIndex = -1;
					tWorkPhone = anUpdate.CastedValue.ToString() ;
					tPhone = tWorkPhone;
					tXtn = "";

					// Only a lowercase x separates phone from extension. Example: "555-1234 x 42"
					// has x at index 9, so the phone is "555-1234" and the extension is
					// Substring(10, 3) trimmed, "42". Text without x is written whole as the
					// phone, and the extension is written as empty.
					if ((iXIndex = tWorkPhone.IndexOf('x')) != -1)
					{
						// iXIndex now points just past the 'x', so the extension keeps everything
						// after it, trimmed.
						iXIndex += 1;
						tPhone = tWorkPhone.Substring(0, tWorkPhone.IndexOf('x')).Trim();
						tXtn = anUpdate.CastedValue.ToString().Substring(iXIndex, tWorkPhone.Length - tWorkPhone.IndexOf('x') - 1).Trim();
					}

					// Both parts are written every time, so clearing the extension in the grid
					// clears WorkXtn too.
					People.PersonUpdateField(oTransaction,
						anUpdate.RowID,
						PeopleFieldEnum.WorkPhone,
						tPhone);

					People.PersonUpdateField(oTransaction,
						anUpdate.RowID,
						PeopleFieldEnum.WorkXtn,
						tXtn);
				}
				else
				{
					// ColumnID was set from a PeopleFieldEnum value, so casting it back names the
					// field to update.
					People.PersonUpdateField(oTransaction,
						anUpdate.RowID,
						(PeopleFieldEnum) anUpdate.ColumnID,
						anUpdate.CastedValue);
				}
			}
		}

		/// <summary>
		/// Adapter with the DataRow change event signature that forwards to the shared check.
		/// </summary>
		private void MaybeRaiseDirty(object sender, DataRowChangeEventArgs e)
		{
			this.MaybeRaiseDirty();
		}

		/// <summary>
		/// Adapter with the EventHandler signature; it is the method oHandler wraps.
		/// </summary>
		private void MaybeRaiseDirty(object sender, EventArgs e)
		{
			this.MaybeRaiseDirty();
		}

		/// <summary>
		/// Raises DirtyRaised at most once between resets of Dirty. The event fires before Dirty is
		/// set, so handlers still read Dirty as false.
		/// </summary>
		private void MaybeRaiseDirty()
		{
			if (!Dirty)
			{	
				if (m_oDirtyRaised != null) m_oDirtyRaised(this, new EventArgs());
				Dirty = true;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer components only on an explicit dispose, then lets the base
			// grid dispose its own parts.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid1
			// 
			this.dataGrid1.AccessibleName = "DataGrid";
			this.dataGrid1.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
			this.dataGrid1.Location = new System.Drawing.Point(0, 0);
			this.dataGrid1.Size = new System.Drawing.Size(344, 296);
			// 
			// lblTitle
			// 
			this.lblTitle.Text = "";
			this.Caption = "";
			// 
			// ctlPeopleGrid
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblTitle,
																		  this.dataGrid1});
			this.Name = "ctlPeopleGrid";
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Holds the results of one background load: the batch's PersonRows and, for each selected
		/// lookup field, its list. Work runs on the worker thread and keeps any exception in e
		/// instead of throwing, because an exception there would not reach the thread waiting in
		/// ListAsRows.
		/// </summary>
		private class AsyncList
		{
			private SqlConnection m_oConnection;
			private int m_iBatchID;
			private ArrayList m_oFields;

			/// <summary>
			/// Every person in the batch, one grid row each.
			/// </summary>
			public PersonRow[] Rows;

			// fields
			public string[] Titles;
			/// <summary>
			/// Each list stays null when its field is not selected; Requery reads a list only when
			/// the matching column exists.
			/// </summary>
			public string[] Suffixes;
			public ListItem[] Shifts;
			public ListItem[] Races;
			public ListItem[] MaritalStatuses;
			public ListItem[] I9Statuses;
			public string[] HomeStates;
			public string[] WorkStates;
			public string[] HomeCountries;
			public string[] WorkCountries;
			public ListItem[] Managers;
			public ListItem[] Divisions;
			public ListItem[] Departments;
			public ListItem[] Locations;
			public ListItem[] Periods;
			public string[] CountryOfCitizenships;

			// exception info
			public Exception e;

			/// <summary>
			/// Receives the connection closed, because Work opens it.
			/// </summary>
			public AsyncList(
				SqlConnection closedConnection,
				int batchID,
				ArrayList fields)
			{
				m_oConnection = closedConnection;
				m_iBatchID = batchID;
				m_oFields = fields;
				e = null;
			}

			/// <summary>
			/// Opens the connection, reads the batch rows, then reads only the lookup lists whose
			/// field is in m_oFields, and closes the connection. A failure in Open lands in the
			/// outer catch; anything after it lands in the inner catch, and the finally closes the
			/// connection whenever Open succeeded.
			/// </summary>
			public void Work()
			{
				try
				{
					m_oConnection.Open();

					try
					{
						// Rows are read before the lists, so a failing list query leaves Rows set
						// but e non-null, and ListAsRows discards both.
						Rows = People.ListAsRows(m_oConnection, m_iBatchID);

						// m_oFields is the list Requery sorted, which BinarySearch relies on.
						if ( m_oFields.BinarySearch(PeopleFieldEnum.Title) >= 0)
						{
							Titles = People.ListTitles(m_oConnection);
						}

						if	( m_oFields.BinarySearch(PeopleFieldEnum.Suffix) >= 0)	
						{
							Suffixes = People.ListSuffixes(m_oConnection);
						}

						if	( m_oFields.BinarySearch(PeopleFieldEnum.ShiftID) >= 0)	
						{
							Shifts = ApexBOs.Shifts.ListAsItems(m_oConnection);
						}

						if (m_oFields.BinarySearch(PeopleFieldEnum.RaceID) >= 0)	
						{
							Races = ApexBOs.Races.List(m_oConnection);
						}

						if (m_oFields.BinarySearch(PeopleFieldEnum.MaritalStatus) >= 0)	
						{
							MaritalStatuses = ApexBOs.MaritalStatuses.List(m_oConnection);
						}

						if (m_oFields.BinarySearch(PeopleFieldEnum.I9Status) >= 0)	
						{
							I9Statuses = ApexBOs.I9Statuses.List(m_oConnection);
						}

						if (m_oFields.BinarySearch(PeopleFieldEnum.HomeState) >= 0)		
						{
							// The home and work state lists run the same region query, once for
							// each selected column.
							HomeStates = People.ListRegions(m_oConnection);
						}

						if (m_oFields.BinarySearch(PeopleFieldEnum.WorkState) >= 0)		
						{
							WorkStates = People.ListRegions(m_oConnection);
						}

						if (m_oFields.BinarySearch(PeopleFieldEnum.HomeCountry) >= 0)		
						{
							// The country list is queried separately for home country, work
							// country and citizenship.
							HomeCountries = People.ListCountries(m_oConnection);
						}

						if (m_oFields.BinarySearch(PeopleFieldEnum.WorkCountry) >= 0)		
						{
							WorkCountries = People.ListCountries(m_oConnection);
						}

						if (m_oFields.BinarySearch(PeopleFieldEnum.ManagerID) >= 0)		
						{
							// Managers come from the employee list, using the Default setting of
							// ListEmployeesEvenWhenInactiveEnum.
							Managers = Employees.List(m_oConnection, ListEmployeesEvenWhenInactiveEnum.Default);
						}

						if (m_oFields.BinarySearch(PeopleFieldEnum.DivisionID) >= 0)		
						{
							Divisions = ApexBOs.Divisions.List(m_oConnection);
						}

						if (m_oFields.BinarySearch(PeopleFieldEnum.DepartmentID) >= 0)		
						{
							Departments = ApexBOs.Departments.ListAsListItems(m_oConnection);
						}

						if (m_oFields.BinarySearch(PeopleFieldEnum.LocationID) >= 0)		
						{
							Locations = ApexBOs.Locations.ListAsListItems(m_oConnection);
						}

						if (m_oFields.BinarySearch(PeopleFieldEnum.ApplicantPayRangePeriodID) >= 0)		
						{
							Periods = ApexBOs.Periods.ListAsListItems(m_oConnection);
						}

						if (m_oFields.BinarySearch(PeopleFieldEnum.CountryOfCitizenship) >= 0)		
						{
							// The last lookup. After it the inner finally closes the connection
							// before the thread ends.
							CountryOfCitizenships = People.ListCountries(m_oConnection);
						}
					}
					catch (Exception oException)
					{
						e = oException;
					}
					finally
					{
						m_oConnection.Close();
					}
				}
				catch (Exception oException)
				{
					e = oException;
				}
			}
		}
	}
}
