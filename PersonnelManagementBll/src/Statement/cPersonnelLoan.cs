/*
 * Manages one person's loans. Fetch returns a DataSet holding loan titles and loan details linked
 * by a relation. Insert and Update first ask spPersonnelLoanDuplicate for a count of conflicting
 * loans and write only when that count is 0. Delete, Update and the update-mode duplicate check
 * locate the existing row through the three-part key held in EditId. Most properties are strings
 * passed directly as procedure parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using BaseTools;

namespace PersonnelManagementBll.Statement
{
	public class CPersonnelLoan
	{
		private string _PersonnelId;
		private string _Loan;
		private string _LoanAmount;
		private string _LoanRemainder;
		private string _PaymentValue;
		private string _PaymentCount;
		private string _LoanNumber;
		private DateTime _ReceiptDate;
		private DateTime _RunDate;
		private string _LoanStatus;

		private string _GuaranteeName;
		private string _Guarantee;
		private string _GuaranteeValue;
		private string _Calculation;
		//Primery Key of Table
		//From Maintabel
		public string PersonnelId{get{return _PersonnelId;}set{_PersonnelId=value;}}
		
		//From Detail Table
		public string Loan{get{return _Loan;}set{_Loan=value;}}
		public string LoanAmount{get{return _LoanAmount;}set{_LoanAmount=value;}}
		public string LoanRemainder{get{return _LoanRemainder;}set{_LoanRemainder=value;}}
		public string PaymentValue{get{return _PaymentValue;}set{_PaymentValue=value;}}
		public string PaymentCount{get{return _PaymentCount;}set{_PaymentCount=value;}}
		public string LoanNumber{get{return _LoanNumber;}set{ _LoanNumber=value; }}
		public DateTime ReceiptDate{ get{ return _ReceiptDate; }set{ _ReceiptDate=value; } }
		public DateTime RunDate{get{return _RunDate;}set{_RunDate=value;}}
		public string LoanStatus{get{return _LoanStatus;}set{_LoanStatus=value;}}

		public string GuaranteeName{ get{ return _GuaranteeName; }set{ _GuaranteeName=value;}}
		public string Guarantee{ get{ return _Guarantee; }set{_Guarantee=value;}}
		public string GuaranteeValue{ get{return _GuaranteeValue; }set{_GuaranteeValue=value;}}
		public string Calculation{ get{ return _Calculation; }set{ _Calculation=value;}}

		public object[] EditId={"",DateTime.MinValue,DateTime.MinValue};

		public DataSet Fetch(string MainKey)//CPersonnelLoan,Key Of Maintableis PersonnelId
		{
			long personnelKey;
			// MainKey must parse as an integer in the invariant culture, with sign and surrounding
			// whitespace allowed. For example, " 0125 " becomes "125", while "12a" returns null
			// without touching the database.
			if(!long.TryParse(MainKey,NumberStyles.Integer,CultureInfo.InvariantCulture,out personnelKey))
				return null;
			MainKey=personnelKey.ToString(CultureInfo.InvariantCulture);

			#region QueryString

			string strQuery; 

			//Cheak Language is Farsi?
			if(Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
				strQuery=
					" Select PersonnelId,Loan,ReceiptDate,RunDate,LoanRemainder, PaymentValue,PaymentCount,FarsiLoanStatus LoanStatus, LoanNumber, GuaranteeName, Guarantee, GuaranteeValue, Calculation "+                    
					" From dbPersonnel.dbo.vwPersonnelLoanDetail"+
					"  Where PersonnelId="+MainKey+
					" Order by ReceiptDate,RunDate Desc";
			else
				strQuery=
					" Select PersonnelId,Loan,ReceiptDate,RunDate,LoanRemainder, PaymentValue,PaymentCount,LoanStatus, LoanNumber, GuaranteeName, Guarantee, GuaranteeValue, Calculation "+
					" From dbPersonnel.dbo.vwPersonnelLoanDetail"+
					"  Where PersonnelId="+MainKey+
					" Order by ReceiptDate,RunDate Desc";
			#endregion
            
			try
			{
				DataSet PersonnelLoanCollection=new DataSet();

				// The code expects Tables[0] to hold the title query result and Tables[1] the
				// detail query result.
				PersonnelLoanCollection=BaseTools.SqlClient.setData(new string[]{
					" Select * From dbPersonnel.dbo.vwPersonnelLoanTitle" +
					"  Where PersonnelId="+MainKey +
					" Order by PersonnelId, LoanId, ReceiptDate",strQuery});

				// This links the title's PersonnelId, LoanId and ReceiptDate to the detail's
				// PersonnelId, Loan and ReceiptDate. The relation creates constraints, so title
				// rows must be unique on those columns and every detail row must match a title. A
				// violation throws a non-SQL exception that bypasses the catch.
				PersonnelLoanCollection.Relations.Add(
					new DataColumn[]{PersonnelLoanCollection.Tables[0].Columns["PersonnelId"],PersonnelLoanCollection.Tables[0].Columns["LoanId"],PersonnelLoanCollection.Tables[0].Columns["ReceiptDate"]},
					new DataColumn[]{PersonnelLoanCollection.Tables[1].Columns["PersonnelId"],PersonnelLoanCollection.Tables[1].Columns["Loan"],PersonnelLoanCollection.Tables[1].Columns["ReceiptDate"]});
                
				return PersonnelLoanCollection;
			}
			catch (SqlException ExSql)
			{
				int ErrorNumber=ExSql.Number;
				Byte[] Param={ExSql.State};
				BaseTools.SqlClient.ExceptionMessage(ErrorNumber,Param);
				return null;
			}
			finally
			{
				// Runs whether the try succeeds or fails, but not on the early null return, which
				// happens before the try.
				BaseTools.SqlClient.CloseConnection();
			}

		}
				
		
		public bool Insert()
		{
            // Any nonzero count blocks the insert, including the 1 returned when the check itself
            // fails. Message 1 is then reported with empty parameters.
            if( LoanDuplicate(0) == 0 )
            {
                // LoanStatus is passed through Methods.setValue with 0, and Guarantee with null.
                return BaseTools.SqlClient.ExecuteProcedure(BaseTools.SqlClient.sqlCon,"spPersonnelLoanInsert",
                    new string[]{"@PersonnelId",
					"@Loan","@LoanAmount",
					"@LoanRemainder","@PaymentValue",
					"@PaymentCount","@LoanNumber",
					"@ReceiptDate","@RunDate","@LoanStatus","@GuaranteeName","@Guarantee","@GuaranteeValue"},
                    new object[]{this._PersonnelId,
					this._Loan,this._LoanAmount, 
					this._LoanRemainder,this._PaymentValue,
					this._PaymentCount,this._LoanNumber,
					this._ReceiptDate,this._RunDate,Methods.setValue(this._LoanStatus,0),this._GuaranteeName,Methods.setValue(this._Guarantee,null),this._GuaranteeValue});
            }
            else
            {
                BaseTools.SqlClient.ExceptionMessage(1,new Byte[0]);

                return false;
            }
           
		}
		public bool Update()
		{
            // Operation 1 also sends the EditId criteria to the duplicate check.
            if( LoanDuplicate( 1 ) == 0 )
            {
                // This uses PersonnelManagementDatabase.Connection, unlike Insert, which uses the
                // shared sqlCon. Guarantee is passed here without setValue.
                return (SqlClient.UpdateMethod(PersonnelManagementDatabase.Connection,
                      "spPersonnelLoanUpdate",
                      new string[]
                      {
                          "@PersonnelId",
                          "@Loan","@LoanAmount",
                          "@LoanRemainder","@PaymentValue",
                          "@PaymentCount","@LoanNumber",
                          "@ReceiptDate","@RunDate","@LoanStatus","@GuaranteeName","@Guarantee","@GuaranteeValue",
                          "@Criteria1","@Criteria2","@Criteria3"
                      },
                      new object[]
                      {
                          this._PersonnelId,
                          this._Loan,this._LoanAmount,
                          this._LoanRemainder,this._PaymentValue,
                          this._PaymentCount,this._LoanNumber,
                          this._ReceiptDate,this._RunDate,Methods.setValue(this._LoanStatus,0),this._GuaranteeName,this._Guarantee,this._GuaranteeValue,
                          this.EditId[0],this.EditId[1],this.EditId[2]
                      },
                      ref EditId));
            }
            else 
            {
                BaseTools.SqlClient.ExceptionMessage( 1, new Byte[0] );

                return false;
            }
		}
					
		/// <summary>
		/// if User Wants to Delete a Certain Loan Form His Recieved Loan
		/// Form Tables: PersonnelLoan & PersonnelLoanDetail
		/// </summary>
		public bool Delete()
		{
			return (SqlClient.DeleteMethod(PersonnelManagementDatabase.ConnectionString, "spPersonnelLoanDelete",
				new string[]{"@PersonnelId","@Criteria1","@Criteria2","@Criteria3"},
				new object[]{this._PersonnelId,this.EditId[0],this.EditId[1],this.EditId[2]},ref this.EditId));
		}


	    private int LoanDuplicate(int Operation)
		{
            SqlCommand sqlCom;
			try
			{
				sqlCom = new SqlCommand( "spPersonnelLoanDuplicate",BaseTools.SqlClient.sqlCon);
				sqlCom.CommandType=CommandType.StoredProcedure;

				// In insert mode (0) all three criteria are null, because no stored row is being
				// edited yet.
				if(Operation==0)
					sqlCom=BaseTools.SqlClient.MakeProcedure(sqlCom,"spPersonnelLoanDuplicate",
                        new string[]{"@PersonnelId","@Loan","@LoanAmount","@ReceiptDate","@Criteria1","@Criteria2","@Criteria3","@Operation"},
                        new object[]{this._PersonnelId,this._Loan,this._LoanAmount,this._ReceiptDate,null,null,null,Operation});
				else
					sqlCom=BaseTools.SqlClient.MakeProcedure(sqlCom,"spPersonnelLoanDuplicate",
                        new string[]{"@PersonnelId","@Loan","@LoanAmount","@ReceiptDate","@Criteria1","@Criteria2","@Criteria3","@Operation"},
                        new object[]{this._PersonnelId,this._Loan,this._LoanAmount,this._ReceiptDate,this.EditId[0],this.EditId[1],this.EditId[2],Operation});

				// @Count starts at 0 as InputOutput and is added after MakeProcedure has set the
				// other parameters. Its value is read back once the procedure runs.
				SqlParameter prms = new SqlParameter();
				prms.ParameterName = "@Count";
				prms.SqlDbType = System.Data.SqlDbType.Int;
				prms.Value = 0;
				prms.Direction = System.Data.ParameterDirection.InputOutput;	
				sqlCom.Parameters.Insert( 0, prms );
				
				sqlCom.ExecuteNonQuery();
				return System.Convert.ToInt16(sqlCom.Parameters["@Count"].Value);
			}
			catch(SqlException Ex)
			{
				int ErrorNumber=Ex.Number;
				Byte[] Param={Ex.State};
				BaseTools.SqlClient.ExceptionMessage(ErrorNumber,Param);
	          
				return 1;
			}
		}
	}//public class PersonnelLoan
}//name space
