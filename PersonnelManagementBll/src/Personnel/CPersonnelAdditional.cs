/*
 * Holds one personnel record's additional details and moves them to and from the
 * tblPersonnelAdditional table. The details cover appearance and sizes, military and prerogative
 * data, introduction and guarantee data, work data and document numbers. Fetch reads the rows for
 * a personnel id with a parameterised SELECT on the shared SqlClient.sqlCon connection, while
 * Insert, Update and Delete go through stored procedures. The write methods take the record key
 * from the public EditId array, not from PersonnelId, so a caller must put the key in EditId[0]
 * first; Insert and Update clear it after a successful run. Database errors are reported through
 * SqlClient.ExceptionMessage and reach the caller only as null or false.
 */
using System;
using System.Windows.Forms;
using BaseInformationManagementBll;
using BaseTools;
using System.Data.SqlClient;

namespace PersonnelManagementBll.Personnel
{
    public class CPersonnelAdditional
    {
        #region Member Fields
        /// <summary>
        /// PersonnelId is a plain property that the shown methods never read or fill: Fetch filters
        /// by its own argument and the write methods send EditId[0], so setting this property alone
        /// does not choose which row is written.
        /// </summary>
        private string _PersonnelId;
        public String PersonnelId
        {
            get { return _PersonnelId; }
            set { _PersonnelId = value; }
        }
        
        /// <summary>
        /// The appearance and size values are kept as strings even though Insert and Update send
        /// them as SQL Int parameters; the text held here is what setValue receives before binding.
        /// </summary>
        private string _HairColor;
        public String HairColor
        {
            get { return _HairColor; }
            set { _HairColor = value; }
        }
        private string _EyeColor;
        public String EyeColor
        {
            get { return _EyeColor; }
            set { _EyeColor = value; }
        }
        private string _SkinColor;
        public String SkinColor
        {
            get { return _SkinColor; }
            set { _SkinColor = value; }
        }
        private string _Physical;
        public String Physical
        {
            get { return _Physical; }
            set { _Physical = value; }
        }
        private string _ShoeSize;
        public String ShoeSize
        {
            get { return _ShoeSize; }
            set { _ShoeSize = value; }
        }
        private string _ClothingSize;
        public String ClothingSize
        {
            get { return _ClothingSize; }
            set { _ClothingSize = value; }
        }
        private string _TrousersSize;
        public String TrousersSize
        {
            get { return _TrousersSize; }
            set { _TrousersSize = value; }
        }

        private string _Bodily;
        public String Bodily
        {
            get { return _Bodily; }
            set { _Bodily = value; }
        }
        /// <summary>
        /// Military goes to an Int parameter through setValue, while MilitaryPlace and
        /// MilitaryDuration are sent to the procedures as raw NVarChar text.
        /// </summary>
        private string _Military;
        public String Military
        {
            get { return _Military; }
            set { _Military = value; }
        }
        private string _MilitaryPlace;
        public String MilitaryPlace
        {
            get { return _MilitaryPlace; }
            set { _MilitaryPlace = value; }
        }
        private string _MilitaryDuration;
        public String MilitaryDuration
        {
            get { return _MilitaryDuration; }
            set { _MilitaryDuration = value; }
        }
        /// <summary>
        /// Of this group, only PrerogativePercent is written with setValue(0); Prerogative and
        /// PrerogativeRelation use setValue() with no argument, and PrerogativeDuration goes out
        /// unchanged as NVarChar text.
        /// </summary>
        private string _Prerogative;
        public String Prerogative
        {
            get { return _Prerogative; }
            set { _Prerogative = value; }
        }
        private string _PrerogativeDuration;
        public String PrerogativeDuration
        {
            get { return _PrerogativeDuration; }
            set { _PrerogativeDuration = value; }
        }
        private string _PrerogativePercent;
        public String PrerogativePercent
        {
            get { return _PrerogativePercent; }
            set { _PrerogativePercent = value; }
        }
        private string _PrerogativeRelation;
        public String PrerogativeRelation
        {
            get { return _PrerogativeRelation; }
            set { _PrerogativeRelation = value; }
        }

        /// <summary>
        /// Both introduction name fields are written unchanged as NVarChar parameters of length 50.
        /// </summary>
        private string _IntroductionName;
        public String IntroductionName
        {
            get { return _IntroductionName; }
            set { _IntroductionName = value; }
        }
        private string _IntroductionLastName;
        public String IntroductionLastName
        {
            get { return _IntroductionLastName; }
            set { _IntroductionLastName = value; }
        }

        /// <summary>
        /// The guarantee fields mix SQL types. Birth place, issue place and Guarantee go to Int
        /// parameters, and GuaranteeValue goes to a Decimal with setValue(0). The rest are sent as
        /// NVarChar text of length 15, 50 or 100.
        /// </summary>
        private string _GuaranteeName;
        public String GuaranteeName
        {
            get { return _GuaranteeName; }
            set { _GuaranteeName = value; }
        }
        private string _GuaranteeLastName;
        public String GuaranteeLastName
        {
            get { return _GuaranteeLastName; }
            set { _GuaranteeLastName = value; }
        }
        private string _GuaranteeIdentificationNumber;
        public String GuaranteeIdentificationNumber
        {
            get { return _GuaranteeIdentificationNumber; }
            set { _GuaranteeIdentificationNumber = value; }
        }
        private string _GuaranteeBirthPlace;
        public String GuaranteeBirthPlace
        {
            get { return _GuaranteeBirthPlace; }
            set { _GuaranteeBirthPlace = value; }
        }
        private string _GuaranteeIssuePlace;
        public String GuaranteeIssuePlace
        {
            get { return _GuaranteeIssuePlace; }
            set { _GuaranteeIssuePlace = value; }
        }
        private string _GuaranteeJob;
        public String GuaranteeJob
        {
            get { return _GuaranteeJob; }
            set { _GuaranteeJob = value; }
        }
        private string _GuaranteeAddress;
        public String GuaranteeAddress
        {
            get { return _GuaranteeAddress; }
            set { _GuaranteeAddress = value; }
        }
        private string _GuaranteePhone;
        public String GuaranteePhone
        {
            get { return _GuaranteePhone; }
            set { _GuaranteePhone = value; }
        }
        private string _GuaranteeNumber;
        public String GuaranteeNumber
        {
            get { return _GuaranteeNumber; }
            set { _GuaranteeNumber = value; }
        }
        /// <summary>
        /// GuaranteeDate is the only non-string field and has no access modifier, so it is private
        /// like the others. Being a struct it is never null: a new instance holds DateTime.MinValue
        /// until Fetch finds a non-null GuaranteeDate column or a caller sets it.
        /// </summary>
        DateTime _GuaranteeDate;
        public DateTime GuaranteeDate
        {
            get { return _GuaranteeDate; }
            set { _GuaranteeDate = value; }
        }
        private string _Guarantee;
        public String Guarantee
        {
            get { return _Guarantee; }
            set { _Guarantee = value; }
        }
        private string _GuaranteeValue;
        public String GuaranteeValue
        {
            get { return _GuaranteeValue; }
            set { _GuaranteeValue = value; }
        }

        /// <summary>
        /// WorkCondition, Machine, Membership and Language go to Int parameters through setValue();
        /// Weight goes to a Float and Tall to an Int, both through setValue(0).
        /// </summary>
        private string _WorkCondition;
        public String WorkCondition
        {
            get { return _WorkCondition; }
            set { _WorkCondition = value; }
        }
        private string _Machine;
        public String Machine
        {
            get { return _Machine; }
            set { _Machine = value; }
        }
        private string _Membership;
        public String Membership
        {
            get { return _Membership; }
            set { _Membership = value; }
        }
        private string _Weight;
        public String Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }
        private string _Tall;
        public String Tall
        {
            get { return _Tall; }
            set { _Tall = value; }
        }
        /// <summary>
        /// The driving certificate and passport numbers are sent unchanged as NVarChar parameters
        /// of length 15.
        /// </summary>
        private string _DrivingCertificateNo;
        public String DrivingCertificateNo
        {
            get { return _DrivingCertificateNo; }
            set { _DrivingCertificateNo = value; }
        }
        private string _PassPortNumber;
        public String PassPortNumber
        {
            get { return _PassPortNumber; }
            set { _PassPortNumber = value; }
        }
        private string _Language;
        public String Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns a CCollection holding what was read from tblPersonnelAdditional for the given
        /// id. If no row matches, the collection is empty; after a SqlException has been reported,
        /// the result is null.
        /// </summary>
        public CCollection Fetch(string PersonnelId)
        {
            try
            {
                // The id is bound as a parameter rather than joined into the SQL text. The command
                // uses SqlClient.sqlCon as it stands: ExecuteReader needs that connection to be
                // open already, and unlike Insert this method does not call OpenConnection.
                SqlCommand myCommand = new SqlCommand(" Select * From tblPersonnelAdditional Where PersonnelId=@PersonnelId", SqlClient.sqlCon);
                myCommand.Parameters.AddWithValue("@PersonnelId", PersonnelId);

                SqlDataReader myReader = myCommand.ExecuteReader();
                CCollection _cPersonnelAdditionals = new CCollection();
                CPersonnelAdditional _cPersonnelAdditional = new CPersonnelAdditional();

                // Each column is read with ToString, so a DBNull column becomes an empty string,
                // never null, in the string fields.
                while (myReader.Read())
                {
                    _cPersonnelAdditional._HairColor = myReader["HairColor"].ToString();
                    _cPersonnelAdditional._EyeColor = myReader["EyeColor"].ToString();
                    _cPersonnelAdditional._SkinColor = myReader["SkinColor"].ToString();
                    _cPersonnelAdditional._Physical = myReader["Physical"].ToString();
                    _cPersonnelAdditional._ShoeSize = myReader["ShoeSize"].ToString();
                    _cPersonnelAdditional._ClothingSize = myReader["ClothingSize"].ToString();
                    _cPersonnelAdditional._TrousersSize = myReader["TrousersSize"].ToString();
                    _cPersonnelAdditional._Bodily = myReader["Bodily"].ToString();
                    _cPersonnelAdditional._Military = myReader["Military"].ToString();
                    _cPersonnelAdditional._MilitaryPlace = myReader["MilitaryPlace"].ToString();
                    _cPersonnelAdditional._MilitaryDuration = myReader["MilitaryDuration"].ToString();
                    _cPersonnelAdditional._Prerogative = myReader["Prerogative"].ToString();
                    _cPersonnelAdditional._PrerogativeDuration = myReader["PrerogativeDuration"].ToString();
                    _cPersonnelAdditional._PrerogativePercent = myReader["PrerogativePercent"].ToString();
                    _cPersonnelAdditional._PrerogativeRelation = myReader["PrerogativeRelation"].ToString();
                    _cPersonnelAdditional._IntroductionName = myReader["IntroductionName"].ToString();
                    _cPersonnelAdditional._IntroductionLastName = myReader["IntroductionLastName"].ToString();
                    _cPersonnelAdditional._GuaranteeName = myReader["GuaranteeName"].ToString();
                    _cPersonnelAdditional._GuaranteeLastName = myReader["GuaranteeLastName"].ToString();
                    _cPersonnelAdditional._GuaranteeIdentificationNumber = myReader["GuaranteeIdentificationNumber"].ToString();
                    _cPersonnelAdditional._GuaranteeBirthPlace = myReader["GuaranteeBirthPlace"].ToString();
                    _cPersonnelAdditional._GuaranteeIssuePlace = myReader["GuaranteeIssuePlace"].ToString();
                    _cPersonnelAdditional._GuaranteeJob = myReader["GuaranteeJob"].ToString();
                    _cPersonnelAdditional._GuaranteeAddress = myReader["GuaranteeAddress"].ToString();
                    _cPersonnelAdditional._GuaranteePhone = myReader["GuaranteePhone"].ToString();
                    _cPersonnelAdditional._GuaranteeNumber = myReader["GuaranteeNumber"].ToString();
                    // GuaranteeDate is the only column checked for DBNull, because
                    // Convert.ToDateTime cannot convert DBNull. When the column is null the field
                    // keeps its current value.
                    if (myReader["GuaranteeDate"] is System.DBNull == false) _cPersonnelAdditional._GuaranteeDate = Convert.ToDateTime(myReader["GuaranteeDate"]);
                    _cPersonnelAdditional._Guarantee = myReader["Guarantee"].ToString();
                    _cPersonnelAdditional._GuaranteeValue = myReader["GuaranteeValue"].ToString();
                    _cPersonnelAdditional._WorkCondition = myReader["WorkCondition"].ToString();
                    _cPersonnelAdditional._Machine = myReader["Machine"].ToString();
                    _cPersonnelAdditional._Membership = myReader["Membership"].ToString();
                    _cPersonnelAdditional._Weight = myReader["Weight"].ToString();
                    _cPersonnelAdditional._Tall = myReader["Tall"].ToString();
                    _cPersonnelAdditional._DrivingCertificateNo = myReader["DrivingCertificateNo"].ToString();
                    _cPersonnelAdditional._PassPortNumber = myReader["PassPortNumber"].ToString();
                    _cPersonnelAdditional._Language = myReader["Language"].ToString();

                    _cPersonnelAdditionals.Add(_cPersonnelAdditional);
                }
                // The reader is closed on the normal path so the shared connection can run its
                // next command; a SqlConnection allows only one open reader unless multiple active
                // result sets are enabled.
                myReader.Close();
                return _cPersonnelAdditionals;
            }
            catch (SqlException ex)
            {
                // Fetch passes both the error number and the state to the message helper, while
                // Insert and Update pass only the number.
                SqlClient.ExceptionMessage(ex.Number, ex.State);
                return null;
            }
        }
        /// <summary>
        /// EditId is a one-element array holding the key of the record to insert, update or delete;
        /// its default "" means no record has been chosen. Insert and Update reset slot 0 to ""
        /// after success, and Delete passes the array by ref to deleteMethod.
        /// </summary>
        public object[] EditId = new object[] { "" };
        public virtual Boolean Insert()
        {
            try
            {
                SqlCommand myCommand = new SqlCommand("spPersonnelAdditionalInsert", SqlClient.sqlCon);
                myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                // The key is bound as BigInt, so EditId[0] must hold a value that converts to a
                // 64-bit integer, for example 1024 or "1024", before Insert runs.
                myCommand.Parameters.Add("@PersonnelId", System.Data.SqlDbType.BigInt, 8).Value = EditId[0];
                // Int parameters receive the result of setValue() on the string field, while
                // NVarChar parameters are assigned the field directly, with the declared size as
                // the parameter length.
                myCommand.Parameters.Add("@HairColor", System.Data.SqlDbType.Int, 4).Value = _HairColor.setValue();
                myCommand.Parameters.Add("@EyeColor", System.Data.SqlDbType.Int, 4).Value = _EyeColor.setValue();
                myCommand.Parameters.Add("@SkinColor", System.Data.SqlDbType.Int, 4).Value = _SkinColor.setValue();
                myCommand.Parameters.Add("@Physical", System.Data.SqlDbType.Int, 4).Value = _Physical.setValue();
                myCommand.Parameters.Add("@ShoeSize", System.Data.SqlDbType.Int, 4).Value = _ShoeSize.setValue();
                // This line reads the ClothingSize property rather than the field, which returns
                // the same value because the getter just returns _ClothingSize.
                myCommand.Parameters.Add("@ClothingSize", System.Data.SqlDbType.Int, 4).Value = ClothingSize.setValue();
                myCommand.Parameters.Add("@TrousersSize", System.Data.SqlDbType.Int, 4).Value = _TrousersSize.setValue();
                myCommand.Parameters.Add("@Bodily", System.Data.SqlDbType.Int, 4).Value = _Bodily.setValue();
                myCommand.Parameters.Add("@Military", System.Data.SqlDbType.Int, 4).Value = _Military.setValue();
                myCommand.Parameters.Add("@MilitaryPlace", System.Data.SqlDbType.NVarChar, 50).Value = _MilitaryPlace;
                myCommand.Parameters.Add("@MilitaryDuration", System.Data.SqlDbType.NVarChar, 6).Value = _MilitaryDuration;
                myCommand.Parameters.Add("@Prerogative", System.Data.SqlDbType.Int, 4).Value = _Prerogative.setValue();
                myCommand.Parameters.Add("@PrerogativeDuration", System.Data.SqlDbType.NVarChar, 6).Value = _PrerogativeDuration;
                // setValue(0) passes 0 as an argument; only PrerogativePercent, GuaranteeValue,
                // Weight and Tall are bound this way, in both Insert and Update.
                myCommand.Parameters.Add("@PrerogativePercent", System.Data.SqlDbType.Int, 4).Value = _PrerogativePercent.setValue(0);
                myCommand.Parameters.Add("@PrerogativeRelation", System.Data.SqlDbType.Int, 4).Value = _PrerogativeRelation.setValue();
                myCommand.Parameters.Add("@IntroductionName", System.Data.SqlDbType.NVarChar, 50).Value = _IntroductionName;
                myCommand.Parameters.Add("@IntroductionLastName", System.Data.SqlDbType.NVarChar, 50).Value = _IntroductionLastName;
                myCommand.Parameters.Add("@GuaranteeName", System.Data.SqlDbType.NVarChar, 50).Value = _GuaranteeName;
                myCommand.Parameters.Add("@GuaranteeLastName", System.Data.SqlDbType.NVarChar, 50).Value = _GuaranteeLastName;
                myCommand.Parameters.Add("@GuaranteeIdentificationNumber", System.Data.SqlDbType.NVarChar, 15).Value = _GuaranteeIdentificationNumber;
                myCommand.Parameters.Add("@GuaranteeBirthPlace", System.Data.SqlDbType.Int, 4).Value = _GuaranteeBirthPlace.setValue();
                myCommand.Parameters.Add("@GuaranteeIssuePlace", System.Data.SqlDbType.Int, 4).Value = _GuaranteeIssuePlace.setValue();
                myCommand.Parameters.Add("@GuaranteeJob", System.Data.SqlDbType.NVarChar, 50).Value = _GuaranteeJob;
                myCommand.Parameters.Add("@GuaranteeAddress", System.Data.SqlDbType.NVarChar, 100).Value = _GuaranteeAddress;
                myCommand.Parameters.Add("@GuaranteePhone", System.Data.SqlDbType.NVarChar, 15).Value = _GuaranteePhone;
                myCommand.Parameters.Add("@GuaranteeNumber", System.Data.SqlDbType.NVarChar, 15).Value = _GuaranteeNumber;
                // GuaranteeDate is a DateTime, so this setValue call is a different receiver type
                // from the string calls around it.
                myCommand.Parameters.Add("@GuaranteeDate", System.Data.SqlDbType.DateTime, 8).Value = _GuaranteeDate.setValue();
                myCommand.Parameters.Add("@Guarantee", System.Data.SqlDbType.Int, 4).Value = _Guarantee.setValue();
                myCommand.Parameters.Add("@GuaranteeValue", System.Data.SqlDbType.Decimal, 9).Value = _GuaranteeValue.setValue(0);
                myCommand.Parameters.Add("@WorkCondition", System.Data.SqlDbType.Int, 4).Value = _WorkCondition.setValue();
                myCommand.Parameters.Add("@Machine", System.Data.SqlDbType.Int, 4).Value = _Machine.setValue();
                myCommand.Parameters.Add("@Membership", System.Data.SqlDbType.Int, 4).Value = _Membership.setValue();
                myCommand.Parameters.Add("@Weight", System.Data.SqlDbType.Float, 8).Value = _Weight.setValue(0);
                myCommand.Parameters.Add("@Tall", System.Data.SqlDbType.Int, 4).Value = _Tall.setValue(0);
                myCommand.Parameters.Add("@PassPortNumber", System.Data.SqlDbType.NVarChar, 15).Value = _PassPortNumber;
                myCommand.Parameters.Add("@DrivingCertificateNo", System.Data.SqlDbType.NVarChar, 15).Value = _DrivingCertificateNo;
                myCommand.Parameters.Add("@Language", System.Data.SqlDbType.Int, 4).Value = _Language.setValue();
                // The connection is opened only after every parameter has been built, using
                // PersonnelManagementDatabase.ConnectionString on the same SqlClient whose sqlCon
                // the command was created with.
                SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                myCommand.ExecuteNonQuery();
                // Because the key is cleared after success, a second Insert or Update on the same
                // object needs EditId[0] set again.
                EditId[0] = "";
                return true;
            }
            catch (SqlException ex)
            {
                // Only a SqlException is caught here. Any other exception still leaves the method
                // after the finally block closes the connection.
                SqlClient.ExceptionMessage(ex.Number);
                return false;
            }
            finally
            {
                // finally runs after the return in either the try or the catch, so the connection
                // is closed whether the insert succeeded or failed.
                SqlClient.CloseConnection();
            }
        }
        public virtual Boolean Update()
        {
            try
            {
                SqlCommand myCommand = new SqlCommand("spPersonnelAdditionalUpdate", SqlClient.sqlCon);
                myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                myCommand.Parameters.Add("@HairColor", System.Data.SqlDbType.Int, 4).Value = _HairColor.setValue();
                myCommand.Parameters.Add("@EyeColor", System.Data.SqlDbType.Int, 4).Value = _EyeColor.setValue();
                myCommand.Parameters.Add("@SkinColor", System.Data.SqlDbType.Int, 4).Value = _SkinColor.setValue();
                myCommand.Parameters.Add("@Physical", System.Data.SqlDbType.Int, 4).Value = _Physical.setValue();
                myCommand.Parameters.Add("@ShoeSize", System.Data.SqlDbType.Int, 4).Value = _ShoeSize.setValue();
                myCommand.Parameters.Add("@ClothingSize", System.Data.SqlDbType.Int, 4).Value = ClothingSize.setValue();
                myCommand.Parameters.Add("@TrousersSize", System.Data.SqlDbType.Int, 4).Value = _TrousersSize.setValue();
                myCommand.Parameters.Add("@Bodily", System.Data.SqlDbType.Int, 4).Value = _Bodily.setValue();
                myCommand.Parameters.Add("@Military", System.Data.SqlDbType.Int, 4).Value = _Military.setValue();
                myCommand.Parameters.Add("@MilitaryPlace", System.Data.SqlDbType.NVarChar, 50).Value = _MilitaryPlace;
                myCommand.Parameters.Add("@MilitaryDuration", System.Data.SqlDbType.NVarChar, 8).Value = _MilitaryDuration;
                myCommand.Parameters.Add("@Prerogative", System.Data.SqlDbType.Int, 4).Value = _Prerogative.setValue();
                myCommand.Parameters.Add("@PrerogativeDuration", System.Data.SqlDbType.NVarChar, 8).Value = _PrerogativeDuration;
                myCommand.Parameters.Add("@PrerogativePercent", System.Data.SqlDbType.Int, 4).Value = _PrerogativePercent.setValue(0);
                myCommand.Parameters.Add("@PrerogativeRelation", System.Data.SqlDbType.Int, 4).Value = _PrerogativeRelation.setValue();
                myCommand.Parameters.Add("@IntroductionName", System.Data.SqlDbType.NVarChar, 50).Value = _IntroductionName;
                myCommand.Parameters.Add("@IntroductionLastName", System.Data.SqlDbType.NVarChar, 50).Value = _IntroductionLastName;
                myCommand.Parameters.Add("@GuaranteeName", System.Data.SqlDbType.NVarChar, 50).Value = _GuaranteeName;
                myCommand.Parameters.Add("@GuaranteeLastName", System.Data.SqlDbType.NVarChar, 50).Value = _GuaranteeLastName;
                myCommand.Parameters.Add("@GuaranteeIdentificationNumber", System.Data.SqlDbType.NVarChar, 15).Value = _GuaranteeIdentificationNumber;
                myCommand.Parameters.Add("@GuaranteeBirthPlace", System.Data.SqlDbType.Int, 4).Value = _GuaranteeBirthPlace.setValue();
                myCommand.Parameters.Add("@GuaranteeIssuePlace", System.Data.SqlDbType.Int, 4).Value = _GuaranteeIssuePlace.setValue();
                myCommand.Parameters.Add("@GuaranteeJob", System.Data.SqlDbType.NVarChar, 50).Value = _GuaranteeJob;
                myCommand.Parameters.Add("@GuaranteeAddress", System.Data.SqlDbType.NVarChar, 100).Value = _GuaranteeAddress;
                myCommand.Parameters.Add("@GuaranteePhone", System.Data.SqlDbType.NVarChar, 15).Value = _GuaranteePhone;
                myCommand.Parameters.Add("@GuaranteeNumber", System.Data.SqlDbType.NVarChar, 15).Value = _GuaranteeNumber;
                myCommand.Parameters.Add("@GuaranteeDate", System.Data.SqlDbType.DateTime, 8).Value = _GuaranteeDate.setValue();
                myCommand.Parameters.Add("@Guarantee", System.Data.SqlDbType.Int, 4).Value = _Guarantee.setValue();
                myCommand.Parameters.Add("@GuaranteeValue", System.Data.SqlDbType.Decimal, 9).Value = _GuaranteeValue.setValue(0);
                myCommand.Parameters.Add("@WorkCondition", System.Data.SqlDbType.Int, 4).Value = _WorkCondition.setValue();
                myCommand.Parameters.Add("@Machine", System.Data.SqlDbType.Int, 4).Value = _Machine.setValue();
                myCommand.Parameters.Add("@Membership", System.Data.SqlDbType.Int, 4).Value = _Membership.setValue();
                myCommand.Parameters.Add("@Weight", System.Data.SqlDbType.Float, 8).Value = _Weight.setValue(0);
                myCommand.Parameters.Add("@Tall", System.Data.SqlDbType.Int, 4).Value = _Tall.setValue(0);
                myCommand.Parameters.Add("@PassPortNumber", System.Data.SqlDbType.NVarChar, 15).Value = _PassPortNumber;
                myCommand.Parameters.Add("@DrivingCertificateNo", System.Data.SqlDbType.NVarChar, 15).Value = _DrivingCertificateNo;
                myCommand.Parameters.Add("@Language", System.Data.SqlDbType.Int, 4).Value = _Language.setValue();
                // The key goes in last as @Criteria, bound as Int here rather than BigInt, so
                // EditId[0] must convert to a 32-bit integer for an update.
                myCommand.Parameters.Add("@Criteria", System.Data.SqlDbType.Int, 4).Value = EditId[0];
                SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                myCommand.ExecuteNonQuery();
                // Clearing the key after success matches Insert, so the object must be given a key
                // again before it can write once more.
                EditId[0] = "";
                return true;
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number);
                return false;
            }
            finally
            {
                SqlClient.CloseConnection();
            }
        }
        public virtual Boolean Delete()
        {
            String ConnectionString = PersonnelManagementDatabase.ConnectionString;
            String strProcedure = "spPersonnelAdditionalDelete";
            String[] strParmeter = { "@Criteria" };
            Object[] Value = { EditId[0] };
            return SqlClient.deleteMethod(ConnectionString, strProcedure, strParmeter, Value, ref EditId);
        }
        #endregion
    }
}
