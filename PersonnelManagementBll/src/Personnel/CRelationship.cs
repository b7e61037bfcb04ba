/*
 * Reads and writes a person's relatives. Each relative is carried as a CRelationship instance.
 * Fetch lists every relation row of one personnel Id from vwPersonnelRelation. Insert, Update and
 * Delete pass names and values to BaseTools.SqlClient helpers, which call stored procedures.
 * Update and Delete identify the target row through the three slots of EditId, and also receive
 * that array by ref.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PersonnelManagementBll.Personnel
{
	public class CRelationship 
	{
        private string _PersonnelId;
        private string _Id;
    	private string _Relation;
        private string _Name;
        private string _LastName;
        private string _FatherName;
        private string _IdentificationNumber;
        private string _NationalNumber;
        private DateTime _BirthDate;
        private string _BirthPlace;
        private string _IssuePlace;
        private string _Sex;
        private string _Marriage;
        private string _Military;
        private string _Certificate;
        private string _Course;
        private string _Job;
        private bool _Sponsor;
        private bool _Child;
        public object[] EditId=new object[]{"","",""};

        public string PersonnelId
        {
            get { return _PersonnelId; }
            set { _PersonnelId = value; }
        }       
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string Relation
        {
            get { return _Relation; }
            set { _Relation = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }
        public string FatherName
        {
            get { return _FatherName; }
            set { _FatherName = value; }
        }
        public string IdentificationNumber
        {
            get { return _IdentificationNumber; }
            set { _IdentificationNumber = value; }
        }
        public string NationalNumber
        {
            get { return _NationalNumber; }
            set { _NationalNumber = value; }
        }
        public DateTime BirthDate
        {
            get { return _BirthDate; }
            set { _BirthDate = value; }
        }
        public string BirthPlace
        {
            get { return _BirthPlace; }
            set { _BirthPlace = value; }
        }
        public string IssuePlace
        {
            get { return _IssuePlace; }
            set { _IssuePlace = value; }
        }
        public string Sex
        {
            get { return _Sex; }
            set { _Sex = value; }
        }
        public string Marriage
        {
            get { return _Marriage; }
            set { _Marriage = value; }
        }
        public string Military
        {
            get { return _Military; }
            set { _Military = value; }
        }
        public string Certificate
        {
            get { return _Certificate; }
            set { _Certificate = value; }
        }
        public string Course
        {
            get { return _Course; }
            set { _Course = value; }
        }
        public string Job
        {
            get { return _Job; }
            set { _Job = value; }
        }
        public bool Sponsor
        {
            get { return _Sponsor; }
            set { _Sponsor = value; }
        }
        public bool Child
        {
            get { return _Child; }
            set { _Child = value; }
        }

        
		/// <summary>
		/// Returns one CRelationship per row of vwPersonnelRelation whose PersonnelId matches the
		/// argument, passed as a parameter. When nothing matches, the collection is empty, not
		/// null. Id is not read, so each fetched object's Id stays null.
		/// </summary>
		public BaseInformationManagementBll.CCollection Fetch(string PersonnelId)
		{
			
            try
            {
                SqlCommand sqlCmd = new SqlCommand(" Select * From vwPersonnelRelation Where PersonnelId=@PersonnelId", BaseTools.SqlClient.sqlCon);
                sqlCmd.Parameters.AddWithValue("@PersonnelId", PersonnelId);
                SqlDataReader sqlReader = sqlCmd.ExecuteReader();

                BaseInformationManagementBll.CCollection personnelCol = 
                    new BaseInformationManagementBll.CCollection();

				// The finally closes the reader even when a conversion inside the loop throws. The
				// return that follows is reached only when the loop finishes.
				try
				{
				while(sqlReader.Read())
				{

					CRelationship personnel = new CRelationship();
					personnel._PersonnelId=sqlReader["PersonnelId"].ToString();
                    personnel._Relation=sqlReader["Relation"].ToString();
                    personnel._Name=sqlReader["Name"].ToString();
					personnel._LastName = sqlReader["LastName"].ToString();
					personnel._FatherName = sqlReader["FatherName"].ToString();
					personnel._IdentificationNumber = sqlReader["IdentificationNumber"].ToString();
                    personnel._NationalNumber = sqlReader["NationalNumber"].ToString();
                    if(!(sqlReader["BirthDate"] is System.DBNull))
                    {
					    personnel._BirthDate=System.Convert.ToDateTime(sqlReader["BirthDate"]);
                    }
					personnel._BirthPlace=sqlReader["BirthPlace"].ToString();
					personnel._IssuePlace=sqlReader["IssuePlace"].ToString();
					personnel._Marriage=sqlReader["Marriage"].ToString();
					personnel._Sex=sqlReader["Sex"].ToString();
					personnel._Military=sqlReader["Military"].ToString();
					personnel._Certificate=sqlReader["Certificate"].ToString();
                    personnel._Course = sqlReader["Course"].ToString();
					personnel._Job=sqlReader["Job"].ToString();
					// Sponsor and Child must be non-NULL in the view. Convert.ToBoolean throws
					// InvalidCastException on DBNull, and the catch below handles only
					// SqlException.
					personnel._Sponsor=System.Convert.ToBoolean(sqlReader["Sponsor"]);
					personnel._Child=System.Convert.ToBoolean(sqlReader["Child"]);
				    personnelCol.Add(personnel);

				}        
				}
				finally
				{
					sqlReader.Close();
				}
				return personnelCol;

            }
            catch (SqlException SQLex)
            {
                BaseTools.SqlClient.ExceptionMessage(SQLex.Number, (new byte[] { SQLex.State }));
                return null;
            }

		}

		public bool Insert()
		{

            // The name and value arrays are matched by position, 18 entries each. _Certificate is
            // therefore sent as @Education. Adding a parameter means inserting its name and its
            // value at the same index in both arrays.
            return BaseTools.SqlClient.ExecuteProcedure
                (BaseTools.SqlClient.sqlCon, "spPersonnelRelationInsert",
                 new string[] { "@PersonnelId", "@Relation", "@Name", "@LastName", "@FatherName", "@IdentificationNumber", "@NationalNumber", "@BirthDate", "@BirthPlace", "@IssuePlace", "@Sex", "@Marriage", "@Military", "@Education", "@Course", "@Job", "@Sponsor", "@Child" },
                 new object[] { _PersonnelId, _Relation, _Name, _LastName, _FatherName, _IdentificationNumber, _NationalNumber, 
                                BaseTools.Methods.setValue(_BirthDate,null), 
                                BaseTools.Methods.setValue(_BirthPlace,null), 
                                BaseTools.Methods.setValue(_IssuePlace,null), 
                                BaseTools.Methods.setValue(_Sex,null),
                                BaseTools.Methods.setValue(_Marriage,null),
                                BaseTools.Methods.setValue(_Military,null),
                                BaseTools.Methods.setValue(_Certificate,null),
                                BaseTools.Methods.setValue(_Course,null),
                                _Job, _Sponsor, _Child });
		}

		public bool Update()
		{
            // Uses the same 18 values as Insert, then EditId[0] to EditId[2] as the three
            // criteria, 21 names and 21 values in all. EditId is passed by ref so UpdateMethod can
            // change it.
            return BaseTools.SqlClient.UpdateMethod
                (BaseTools.SqlClient.sqlCon, "spPersonnelRelationUpdate",
                 new string[] { "@PersonnelId", "@Relation", "@Name", "@LastName", "@FatherName", "@IdentificationNumber", "@NationalNumber", "@BirthDate", "@BirthPlace", "@IssuePlace", "@Sex", "@Marriage", "@Military", "@Education", "@Course", "@Job", "@Sponsor", "@Child", "Criteria1", "Criteria2", "Criteria3" },
                 new object[] {_PersonnelId, _Relation, _Name, _LastName, _FatherName, _IdentificationNumber, _NationalNumber, 
                                BaseTools.Methods.setValue(_BirthDate,null), 
                                BaseTools.Methods.setValue(_BirthPlace,null), 
                                BaseTools.Methods.setValue(_IssuePlace,null), 
                                BaseTools.Methods.setValue(_Sex,null),
                                BaseTools.Methods.setValue(_Marriage,null),
                                BaseTools.Methods.setValue(_Military,null),
                                BaseTools.Methods.setValue(_Certificate,null), 
                                BaseTools.Methods.setValue(_Course,null),
                                _Job, _Sponsor, _Child, EditId[0], EditId[1], EditId[2] },
                 ref EditId);
		}

        public bool Delete()
        {
			// Deletes the relation of _PersonnelId that matches the three EditId criteria, opening
			// through the configured connection string rather than sqlCon. The ref argument lets
			// DeleteMethod change EditId.
			return BaseTools.SqlClient.DeleteMethod(
				PersonnelManagementDatabase.ConnectionString,
				"spPersonnelRelationDelete", new string[] {"@PersonnelId",  "@Criteria1","@Criteria2","@Criteria3"},
				new object[] {_PersonnelId, EditId[0], EditId[1], EditId[2]}, ref EditId);
        }

	}
}
