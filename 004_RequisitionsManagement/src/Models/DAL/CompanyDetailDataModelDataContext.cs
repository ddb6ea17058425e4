/*
 * Gives the requisitions code typed LINQ to SQL access to one SQL Server database. It exposes
 * table properties for querying and change-tracking mapped entity rows, plus wrapper methods that
 * each call one stored procedure. A context is built from a connection string (by default read
 * from the application configuration) or from a connection object, and every constructor ends by
 * running the OnCreated hook. Each wrapper hands its own MethodInfo and arguments to
 * ExecuteMethodCall, which reads the Function and Parameter attributes to name the procedure and
 * bind its parameters. The wrapper then returns a one-pass result sequence or the procedure's
 * integer return code, and copies any ref parameters back from the output values by position. All
 * members of one instance share that instance's connection and change tracker.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="DYNAMICS")]
	public partial class CompanyDetailDataModelDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Static, so every context built by the first three constructors reuses one
		/// attribute-based mapping source. That source builds its model by reflecting over the
		/// Table, Column, Function and Parameter attributes and caches it, so sharing it avoids
		/// repeating that work per context. In the last two constructors a parameter of the same
		/// name hides this field, so they use the caller's mapping instead.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial method hook with no body in this part; if no other part of the partial class
    /// implements it, every call to it does nothing. Each constructor calls it last, so an
    /// implementation sees a fully constructed base context.
    /// </summary>
    partial void OnCreated();
    #endregion
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CompanyDetailDataModelDataContext"/> class.
		/// </summary>
		public CompanyDetailDataModelDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString, mappingSource)
		{
			// The connection string is looked up by name in the application configuration before
			// the base constructor runs. If that entry is absent, the indexer returns null and
			// reading ConnectionString throws NullReferenceException, so construction fails before
			// this hook is reached.
			OnCreated();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CompanyDetailDataModelDataContext"/> class.
		/// </summary>
		public CompanyDetailDataModelDataContext(string connection) : 
				base(connection, mappingSource)
		{
			// The string goes straight to the base DataContext constructor, which accepts a
			// connection string, a server name or a database file name in this position.
			OnCreated();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CompanyDetailDataModelDataContext"/> class.
		/// </summary>
		public CompanyDetailDataModelDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			// Lets the caller supply an existing connection object instead of a string, for
			// example one already used by other ADO.NET code; the shared attribute mapping is
			// still used.
			OnCreated();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CompanyDetailDataModelDataContext"/> class.
		/// </summary>
		public CompanyDetailDataModelDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			// Here the mappingSource parameter hides the static field, so this context maps
			// entities and procedures with whatever source the caller passes (for instance an XML
			// mapping) and ignores the attributes' shared model.
			OnCreated();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CompanyDetailDataModelDataContext"/> class.
		/// </summary>
		public CompanyDetailDataModelDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			// Same as the previous constructor but with a connection object; both caller-supplied
			// values replace the defaults.
			OnCreated();
		}
		
		/// <summary>
		/// Each table property builds no SQL by itself: queries written against the returned table
		/// are deferred until enumerated. Inserts or deletes made through it reach the database
		/// only when SubmitChanges is called on this same context.
		/// </summary>
		public System.Data.Linq.Table<Notes> Notes
		{
			get
			{
				// DataContext keeps one Table instance per entity type, so repeated reads of this
				// property return the same object. GetTable throws if the type carries no table
				// mapping in the active mapping source.
				return this.GetTable<Notes>();
			}
		}
		
		/// <summary>
		/// Every table property below follows the same pattern: its name is the entity class name
		/// plus "s", and its element type is that mapped class, whose attributes decide which
		/// database table is queried.
		/// </summary>
		public System.Data.Linq.Table<eDM30004> eDM30004s
		{
			get
			{
				return this.GetTable<eDM30004>();
			}
		}
		
		public System.Data.Linq.Table<PM10100> PM10100s
		{
			get
			{
				return this.GetTable<PM10100>();
			}
		}
		
		public System.Data.Linq.Table<eDM0002> eDM0002s
		{
			get
			{
				return this.GetTable<eDM0002>();
			}
		}
		
		public System.Data.Linq.Table<eDM40002> eDM40002s
		{
			get
			{
				return this.GetTable<eDM40002>();
			}
		}
		
		/// <summary>
		/// eDM40004 is also the row type returned by eDM_Place_Approver_On_Holiday, so rows from
		/// that procedure and from this table are materialized into the same class.
		/// </summary>
		public System.Data.Linq.Table<eDM40004> eDM40004s
		{
			get
			{
				return this.GetTable<eDM40004>();
			}
		}
		
		public System.Data.Linq.Table<SY01200> SY01200s
		{
			get
			{
				return this.GetTable<SY01200>();
			}
		}
		
		public System.Data.Linq.Table<RcptMatching> RcptMatchings
		{
			get
			{
				return this.GetTable<RcptMatching>();
			}
		}
		
		public System.Data.Linq.Table<eDM0003> eDM0003s
		{
			get
			{
				return this.GetTable<eDM0003>();
			}
		}
		
		public System.Data.Linq.Table<POP10306> POP10306s
		{
			get
			{
				return this.GetTable<POP10306>();
			}
		}
		
		public System.Data.Linq.Table<eDM0009> eDM0009s
		{
			get
			{
				return this.GetTable<eDM0009>();
			}
		}
		
		public System.Data.Linq.Table<eDME0001> eDME0001s
		{
			get
			{
				return this.GetTable<eDME0001>();
			}
		}
		
		public System.Data.Linq.Table<eDM00140> eDM00140s
		{
			get
			{
				return this.GetTable<eDM00140>();
			}
		}
		
		/// <summary>
		/// eDM_Combined_Approval is also the row type of eDM_Update_Explorer and
		/// eDM_Approval_Accounts_Insert. Changing its mapped members affects table queries and both
		/// procedure results.
		/// </summary>
		public System.Data.Linq.Table<eDM_Combined_Approval> eDM_Combined_Approvals
		{
			get
			{
				return this.GetTable<eDM_Combined_Approval>();
			}
		}
		
		/// <summary>
		/// The Function attribute gives the procedure name actually called, so the C# method name
		/// can differ from it. Each Parameter attribute supplies the SQL parameter name and type:
		/// voucher Char(20), user Char(15), and three SmallInt values; a null Nullable&lt;short&gt;
		/// is sent as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Update_ApprovalsCheck")]
		public ISingleResult<eDM_Update_ApprovalsCheckResult> eDM_Update_ApprovalsCheck([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_voucher", DbType="Char(20)")] string i_voucher, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_doctype", DbType="SmallInt")] System.Nullable<short> i_doctype, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_series", DbType="SmallInt")] System.Nullable<short> i_series, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_user", DbType="Char(15)")] string i_user, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_apptype", DbType="SmallInt")] System.Nullable<short> i_apptype, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_checktype", DbType="SmallInt")] System.Nullable<short> i_checktype)
		{
			// GetCurrentMethod returns a MethodBase, and the cast to MethodInfo lets
			// ExecuteMethodCall look up this method's mapped function. The argument values bind by
			// position to the declared parameters, so their order here must match the signature
			// exactly.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_voucher, i_doctype, i_series, i_user, i_apptype, i_checktype);
			// The ReturnValue here is a result sequence read from the procedure's rows. An
			// ISingleResult can be enumerated only once; a second enumeration throws
			// InvalidOperationException, so a caller that needs the rows twice should copy them to
			// a list first.
			return ((ISingleResult<eDM_Update_ApprovalsCheckResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Update_Note")]
		public ISingleResult<eDM_Update_NoteResult> eDM_Update_Note([global::System.Data.Linq.Mapping.ParameterAttribute(Name="NoteIndex", DbType="Int")] System.Nullable<int> noteIndex, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AddtionalText", DbType="VarChar(8000)")] string addtionalText)
		{
			// Because both Parameter attributes carry explicit names, renaming the C# parameters
			// does not change the SQL parameter names sent. The note text is typed VarChar(8000).
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), noteIndex, addtionalText);
			return ((ISingleResult<eDM_Update_NoteResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Update_Explorer")]
		public ISingleResult<eDM_Combined_Approval> eDM_Update_Explorer([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Voucher", DbType="Char(20)")] string voucher, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Series", DbType="Int")] System.Nullable<int> series)
		{
			// Result rows are materialized as eDM_Combined_Approval by matching result column
			// names to that class's mapped members. Series is typed Int here, whereas several
			// other wrappers type their series as SmallInt, so callers convert per procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), voucher, series);
			return ((ISingleResult<eDM_Combined_Approval>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Update_Explorer_Note")]
		public ISingleResult<eDM_Update_Explorer_NoteResult> eDM_Update_Explorer_Note([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Voucher", DbType="Char(20)")] string voucher, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Series", DbType="Int")] System.Nullable<int> series)
		{
			// Takes the same two inputs as eDM_Update_Explorer but returns rows in its own result
			// class, not the table entity.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), voucher, series);
			return ((ISingleResult<eDM_Update_Explorer_NoteResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Only vchr and series have explicit SQL names. For the other parameters, the C# parameter
		/// name is used as the SQL name, so renaming eDM_list_id, pos, web, user or nextpos changes
		/// what the server receives. Because nextpos is ref, it is sent both ways: the caller's
		/// value goes in and the output comes back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Change_Status")]
		public ISingleResult<eDM_Change_StatusResult> eDM_Change_Status([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Vchr", DbType="Char(21)")] string vchr, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Series", DbType="SmallInt")] System.Nullable<short> series, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(15)")] string eDM_list_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pos, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> web, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(15)")] string user, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> nextpos)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), vchr, series, eDM_list_id, pos, web, user, nextpos);
			// Output values are read by zero-based position: vchr is 0 through user at 5, so
			// nextpos is 6. Inserting a parameter before it means changing this index; a database
			// NULL comes back as a null Nullable<int>.
			nextpos = ((System.Nullable<int>)(result.GetParameterValue(6)));
			return ((ISingleResult<eDM_Change_StatusResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// listOrder and outFlag have no explicit SQL name, so their C# names are sent. outFlag is
		/// ref and therefore both input and output.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Check_Next_Approver_Duplicate")]
		public ISingleResult<eDM_Check_Next_Approver_DuplicateResult> eDM_Check_Next_Approver_Duplicate([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Vchr", DbType="Char(21)")] string vchr, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Series", DbType="Int")] System.Nullable<int> series, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> listOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="SmallInt")] ref System.Nullable<short> outFlag)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), vchr, series, listOrder, outFlag);
			// Position 3 is outFlag (vchr 0, series 1, listOrder 2), and its value is read back as
			// Nullable<short> to match the SmallInt type.
			outFlag = ((System.Nullable<short>)(result.GetParameterValue(3)));
			return ((ISingleResult<eDM_Check_Next_Approver_DuplicateResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The voucher here is Char(21), while the approval-check, note and explorer wrappers take
		/// Char(20); each wrapper's DbType follows its own procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Approval_Accounts_Init")]
		public ISingleResult<eDM_Approval_Accounts_InitResult> eDM_Approval_Accounts_Init([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_voucher", DbType="Char(21)")] string i_voucher, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_doctype", DbType="SmallInt")] System.Nullable<short> i_doctype, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_series", DbType="SmallInt")] System.Nullable<short> i_series)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_voucher, i_doctype, i_series);
			return ((ISingleResult<eDM_Approval_Accounts_InitResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Most parameters here have no explicit name, so type, cr, dr, exc, rcm, dec, vchr, dex,
		/// user, acct and status reach the server under these C# names. Decimal(19,5) allows 14
		/// digits before the point and 5 after, so 12345678901234.12345 fits; rcm is TinyInt,
		/// carried as byte 0 to 255.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Update_Distributions")]
		public ISingleResult<eDM_Update_DistributionsResult> eDM_Update_Distributions([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(19,5)")] System.Nullable<decimal> cr, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(19,5)")] System.Nullable<decimal> dr, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(19,5)")] System.Nullable<decimal> exc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> rcm, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> dec, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(21)")] string vchr, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> dex, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(18)")] string user, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(129)")] string acct, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_intertype", DbType="Char(5)")] string i_intertype, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_dref", DbType="Char(31)")] string i_dref, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> status)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), type, cr, dr, exc, rcm, dec, vchr, dex, user, acct, i_intertype, i_dref, status);
			// status is the thirteenth argument, so its zero-based output index is 12. Adding or
			// removing a parameter before it shifts this index.
			status = ((System.Nullable<int>)(result.GetParameterValue(12)));
			return ((ISingleResult<eDM_Update_DistributionsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Rows come back as eDM_Combined_Approval, the same class as the eDM_Combined_Approvals
		/// table. The ref o_error at the end carries an output code.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Approval_Accounts_Insert")]
		public ISingleResult<eDM_Combined_Approval> eDM_Approval_Accounts_Insert([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_voucher", DbType="Char(21)")] string i_voucher, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_doctype", DbType="SmallInt")] System.Nullable<short> i_doctype, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_series", DbType="SmallInt")] System.Nullable<short> i_series, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_acctno", DbType="Char(129)")] string i_acctno, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_curridx", DbType="Int")] System.Nullable<int> i_curridx, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_crd", DbType="Decimal(19,5)")] System.Nullable<decimal> i_crd, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_dbt", DbType="Decimal(19,5)")] System.Nullable<decimal> i_dbt, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_exch", DbType="Decimal(19,5)")] System.Nullable<decimal> i_exch, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_rcm", DbType="TinyInt")] System.Nullable<byte> i_rcm, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_interc", DbType="Char(5)")] string i_interc, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_dref", DbType="Char(31)")] string i_dref, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_distType", DbType="SmallInt")] System.Nullable<short> i_distType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="O_error", DbType="Int")] ref System.Nullable<int> o_error)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_voucher, i_doctype, i_series, i_acctno, i_curridx, i_crd, i_dbt, i_exch, i_rcm, i_interc, i_dref, i_distType, o_error);
			// o_error is the thirteenth of thirteen arguments, so its zero-based output index is
			// 12.
			o_error = ((System.Nullable<int>)(result.GetParameterValue(12)));
			return ((ISingleResult<eDM_Combined_Approval>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes voucher Char(20), user Char(15), series SmallInt and list order Int;
		/// eDM_Combined_Approvals_Restore takes the identical list in the same order.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Combined_Approvals_Reject")]
		public ISingleResult<eDM_Combined_Approvals_RejectResult> eDM_Combined_Approvals_Reject([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_voucher", DbType="Char(20)")] string i_voucher, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_user", DbType="Char(15)")] string i_user, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_series", DbType="SmallInt")] System.Nullable<short> i_series, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_listorder", DbType="Int")] System.Nullable<int> i_listorder)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_voucher, i_user, i_series, i_listorder);
			return ((ISingleResult<eDM_Combined_Approvals_RejectResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Single Char(15) input, with rows returned in the procedure's own result class.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Approvers_List")]
		public ISingleResult<eDM_Approvers_ListResult> eDM_Approvers_List([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_approver", DbType="Char(15)")] string i_approver)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_approver);
			return ((ISingleResult<eDM_Approvers_ListResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Rows are materialized as eDM40004, the same class as the eDM40004s table, so that
		/// class's column mapping must fit this procedure's result columns too.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Place_Approver_On_Holiday")]
		public ISingleResult<eDM40004> eDM_Place_Approver_On_Holiday([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_approver", DbType="Char(15)")] string i_approver, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_replacement", DbType="Char(15)")] string i_replacement, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_flag", DbType="Int")] System.Nullable<int> i_flag)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_approver, i_replacement, i_flag);
			return ((ISingleResult<eDM40004>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same inputs, order and types as eDM_Combined_Approvals_Reject, but a different procedure
		/// name and result class.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Combined_Approvals_Restore")]
		public ISingleResult<eDM_Combined_Approvals_RestoreResult> eDM_Combined_Approvals_Restore([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_voucher", DbType="Char(20)")] string i_voucher, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_user", DbType="Char(15)")] string i_user, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_series", DbType="SmallInt")] System.Nullable<short> i_series, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_listorder", DbType="Int")] System.Nullable<int> i_listorder)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_voucher, i_user, i_series, i_listorder);
			return ((ISingleResult<eDM_Combined_Approvals_RestoreResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Declaring the return type as int makes ExecuteMethodCall treat ReturnValue as the
		/// procedure's integer return code, not as a row sequence. This wrapper gives the caller no
		/// access to any rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Approval_Accounts_Update_Explorer")]
		public int eDM_Approval_Accounts_Update_Explorer([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_voucher", DbType="Char(21)")] string i_voucher, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_doctype", DbType="SmallInt")] System.Nullable<short> i_doctype, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_series", DbType="SmallInt")] System.Nullable<short> i_series)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_voucher, i_doctype, i_series);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// I_body is Char(8000), the largest size a non-MAX char type allows. The method returns
		/// only the procedure's return code.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Update_TimedEmailStore")]
		public int eDM_Update_TimedEmailStore([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_user", DbType="Char(15)")] string i_user, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_edmuser", DbType="Char(15)")] string i_edmuser, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_email", DbType="Char(255)")] string i_email, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_emailhdr", DbType="Char(255)")] string i_emailhdr, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_body", DbType="Char(8000)")] string i_body)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_user, i_edmuser, i_email, i_emailhdr, i_body);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Three inputs in voucher, document type, series order, typed Char(20), SmallInt and
		/// SmallInt.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Combined_Approvals_PostedPaid")]
		public ISingleResult<eDM_Combined_Approvals_PostedPaidResult> eDM_Combined_Approvals_PostedPaid([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_voucher", DbType="Char(20)")] string i_voucher, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_doctype", DbType="SmallInt")] System.Nullable<short> i_doctype, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_series", DbType="SmallInt")] System.Nullable<short> i_series)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_voucher, i_doctype, i_series);
			return ((ISingleResult<eDM_Combined_Approvals_PostedPaidResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// I_user and I_searchvalue are Char(50) here, wider than the Char(15) user parameters in
		/// the other wrappers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Approval_Accounts_Lookup")]
		public ISingleResult<eDM_Approval_Accounts_LookupResult> eDM_Approval_Accounts_Lookup([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_user", DbType="Char(50)")] string i_user, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_curridx", DbType="Int")] System.Nullable<int> i_curridx, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_fieldtype", DbType="Int")] System.Nullable<int> i_fieldtype, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_searchvalue", DbType="Char(50)")] string i_searchvalue)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_user, i_curridx, i_fieldtype, i_searchvalue);
			return ((ISingleResult<eDM_Approval_Accounts_LookupResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// i_checked is a ref TinyInt, so a byte value travels in and the procedure's output comes
		/// back through it.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_CheckViewed")]
		public int eDM_CheckViewed([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_voucher", DbType="Char(20)")] string i_voucher, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_doctype", DbType="SmallInt")] System.Nullable<short> i_doctype, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_series", DbType="SmallInt")] System.Nullable<short> i_series, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_user", DbType="Char(15)")] string i_user, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_checked", DbType="TinyInt")] ref System.Nullable<byte> i_checked)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_voucher, i_doctype, i_series, i_user, i_checked);
			// i_checked is the fifth argument, so its zero-based output index is 4. The method
			// itself returns the procedure's return code.
			i_checked = ((System.Nullable<byte>)(result.GetParameterValue(4)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// PONumber is Char(17) here; eDM_sp_CancelPOLines and eDM_sp_POPlaceONHOLD type the same
		/// name as VarChar(17).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Change_Status_PO")]
		public int eDM_Change_Status_PO([global::System.Data.Linq.Mapping.ParameterAttribute(Name="PONumber", DbType="Char(17)")] string pONumber)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pONumber);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// I_field is Char(15) and I_fieldValue is Char(30); only the return code comes back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Update_DetailFields")]
		public int eDM_Update_DetailFields([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_voucher", DbType="Char(20)")] string i_voucher, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_doctype", DbType="SmallInt")] System.Nullable<short> i_doctype, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_series", DbType="SmallInt")] System.Nullable<short> i_series, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_field", DbType="Char(15)")] string i_field, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_fieldValue", DbType="Char(30)")] string i_fieldValue)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_voucher, i_doctype, i_series, i_field, i_fieldValue);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Six inputs: approver, batch and batch source as Char(15), Vchr as Char(21), Series as
		/// Int, and a flag as Int. The result is the procedure's return code.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Check_Holiday_Before_Send")]
		public int eDM_Check_Holiday_Before_Send([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_approver", DbType="Char(15)")] string i_approver, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_batch", DbType="Char(15)")] string i_batch, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_batchSrc", DbType="Char(15)")] string i_batchSrc, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Vchr", DbType="Char(21)")] string vchr, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Series", DbType="Int")] System.Nullable<int> series, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_flag", DbType="Int")] System.Nullable<int> i_flag)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_approver, i_batch, i_batchSrc, vchr, series, i_flag);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns only the return code; I_type is an Int input after the usual voucher, document
		/// type and series.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Approval_OnHoldPayment_Insert")]
		public int eDM_Approval_OnHoldPayment_Insert([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_voucher", DbType="Char(21)")] string i_voucher, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_doctype", DbType="SmallInt")] System.Nullable<short> i_doctype, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_series", DbType="SmallInt")] System.Nullable<short> i_series, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_type", DbType="Int")] System.Nullable<int> i_type)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_voucher, i_doctype, i_series, i_type);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// None of the three parameters has an explicit name, so project, costcat and item are the
		/// SQL names. They are VarChar, so values are not padded to a fixed width as Char values
		/// are.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDMGetCostCatIDbyProject_Item")]
		public ISingleResult<eDMGetCostCatIDbyProject_ItemResult> eDMGetCostCatIDbyProject_Item([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(15)")] string project, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(15)")] string costcat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(31)")] string item)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), project, costcat, item);
			return ((ISingleResult<eDMGetCostCatIDbyProject_ItemResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// newCostCatID has no explicit name and is sent under that C# name. oUTerror is a ref
		/// VarChar(255) that returns text from the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Change_Cost_Cat_ID")]
		public int eDM_Change_Cost_Cat_ID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="INpoprctNo", DbType="Char(17)")] string iNpoprctNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="INdoctype", DbType="SmallInt")] System.Nullable<short> iNdoctype, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="INpoprctln", DbType="Int")] System.Nullable<int> iNpoprctln, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(15)")] string newCostCatID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_approver", DbType="Char(15)")] string i_approver, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OUTerror", DbType="VarChar(255)")] ref string oUTerror)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iNpoprctNo, iNdoctype, iNpoprctln, newCostCatID, i_approver, oUTerror);
			// oUTerror is the sixth argument, so it is read from output index 5. A database NULL
			// arrives as a null string.
			oUTerror = ((string)(result.GetParameterValue(5)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// One VarChar(31) input whose SQL name is CODE; rows come back in the procedure's own
		/// result class.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_AA_GetAAG00401")]
		public ISingleResult<eDM_AA_GetAAG00401Result> eDM_AA_GetAAG00401([global::System.Data.Linq.Mapping.ParameterAttribute(Name="CODE", DbType="VarChar(31)")] string cODE)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cODE);
			return ((ISingleResult<eDM_AA_GetAAG00401Result>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Four inputs: voucher Char(21), two SmallInt values, and a Char(5) I_intertype, the same
		/// width as the I_intertype and I_interc parameters used by the distribution and insert
		/// wrappers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Approval_Accounts")]
		public ISingleResult<eDM_Approval_AccountsResult> eDM_Approval_Accounts([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_voucher", DbType="Char(21)")] string i_voucher, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_doctype", DbType="SmallInt")] System.Nullable<short> i_doctype, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_series", DbType="SmallInt")] System.Nullable<short> i_series, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_intertype", DbType="Char(5)")] string i_intertype)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_voucher, i_doctype, i_series, i_intertype);
			return ((ISingleResult<eDM_Approval_AccountsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes a user and a series and returns only the procedure's return code.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Combined_Approvals_ClearStatus")]
		public int eDM_Combined_Approvals_ClearStatus([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_user", DbType="Char(15)")] string i_user, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_series", DbType="SmallInt")] System.Nullable<short> i_series)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_user, i_series);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// PONumber is VarChar(17) here, unlike the Char(17) parameter of eDM_Change_Status_PO.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_CancelPOLines")]
		public ISingleResult<eDM_sp_CancelPOLinesResult> eDM_sp_CancelPOLines([global::System.Data.Linq.Mapping.ParameterAttribute(Name="PONumber", DbType="VarChar(17)")] string pONumber)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pONumber);
			return ((ISingleResult<eDM_sp_CancelPOLinesResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Two inputs, voucher Char(20) and document type SmallInt, with rows returned in the
		/// procedure's own result class.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Combined_Approvals_Select_DetailPOPLine")]
		public ISingleResult<eDM_Combined_Approvals_Select_DetailPOPLineResult> eDM_Combined_Approvals_Select_DetailPOPLine([global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_voucher", DbType="Char(20)")] string i_voucher, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_doctype", DbType="SmallInt")] System.Nullable<short> i_doctype)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), i_voucher, i_doctype);
			return ((ISingleResult<eDM_Combined_Approvals_Select_DetailPOPLineResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// restrict has no explicit name, so it is sent as "restrict". It is VarChar(MAX), the only
		/// parameter in this class without a fixed size limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_Combined_Approvals_ReadytoSubmit")]
		public ISingleResult<eDM_Combined_Approvals_ReadytoSubmitResult> eDM_Combined_Approvals_ReadytoSubmit([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(MAX)")] string restrict, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_status", DbType="SmallInt")] System.Nullable<short> i_status, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_user", DbType="Char(15)")] string i_user, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_listorder", DbType="Int")] System.Nullable<int> i_listorder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="I_series", DbType="SmallInt")] System.Nullable<short> i_series)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), restrict, i_status, i_user, i_listorder, i_series);
			return ((ISingleResult<eDM_Combined_Approvals_ReadytoSubmitResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// HoldType is TinyInt and travels as a byte 0 to 255; a null value is sent as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.eDM_sp_POPlaceONHOLD")]
		public ISingleResult<eDM_sp_POPlaceONHOLDResult> eDM_sp_POPlaceONHOLD([global::System.Data.Linq.Mapping.ParameterAttribute(Name="PONumber", DbType="VarChar(17)")] string pONumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="HoldType", DbType="TinyInt")] System.Nullable<byte> holdType)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pONumber, holdType);
			return ((ISingleResult<eDM_sp_POPlaceONHOLDResult>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
