/*
 * Stores training needs as pairs of a position and a training course. Fetch lists every pair from
 * vwTrainingNeeds, running on the shared connection. Insert, Update and Delete pass the pair to
 * stored procedures through BaseTools.SqlClient helpers, and Update and Delete locate the existing
 * row through the two EditId criteria.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using PersonnelManagementBll;

namespace PersonnelManagementBll.Training
{
    public class CTrainingNeeds
    {

        private string _Position;
        private string _TrainigCourse;
        /// <summary>
        /// Two criteria slots that Update and Delete send as their first and second criteria. They
        /// must be set before either call.
        /// </summary>
        public object[] EditId=new object[]{"",""};

        public string Position
        {
            get { return _Position; }
            set { _Position = value; }
        }
        public string TrainingCourse
        {
            get { return _TrainigCourse; }
            set { _TrainigCourse = value; }
        }

        public BaseInformationManagementBll.CCollection Fetch()
        {

            try
            {

                SqlCommand sqlCmd = new SqlCommand
                    ("Select * From vwTrainingNeeds"
                     , BaseTools.SqlClient.sqlCon);
                
                // The shared connection must already be open. If a SqlException occurs, the caller
                // receives null, not a partial collection.
                SqlDataReader sqlReader = sqlCmd.ExecuteReader();

                
                    BaseInformationManagementBll.CCollection trainNeedsCol = new BaseInformationManagementBll.CCollection();
                    while (sqlReader.Read())
                    {

                        CTrainingNeeds trainNeeds = new CTrainingNeeds();
                        trainNeeds.Position = sqlReader["Position"].ToString();
                        trainNeeds.TrainingCourse = sqlReader["TrainingCourse"].ToString();
                        trainNeedsCol.Add(trainNeeds);

                    }

                    sqlReader.Close();
                    return trainNeedsCol;


            }
            catch (SqlException SQLex)
            {
                BaseTools.SqlClient.ExceptionMessage(SQLex.Number, (new byte[] { SQLex.State }));
                return null;
            }

        }

        public bool Insert()
        {

            return BaseTools.SqlClient.ExecuteProcedure
                (BaseTools.SqlClient.sqlCon, "spTrainingNeedsInsert", new string[] {"@Position", "@TrainingCourse"}
                , new object[] {_Position, _TrainigCourse});    

        }

        public bool Update()
        {

            // Sends the new Position and TrainingCourse together with EditId[0] and EditId[1] as
            // the criteria. EditId is passed by ref so UpdateMethod can change it.
            return BaseTools.SqlClient.UpdateMethod
                (BaseTools.SqlClient.sqlCon, "spTrainingNeedsUpdate",
                new string[] { "@Position", "@TrainingCourse", "@Criteria1", "@criteria2" },
                new object[] { _Position, _TrainigCourse, EditId[0],EditId[1] },
                ref EditId);

        }


        public bool Delete()
        {
			// Unlike Insert and Update, this call opens through
			// PersonnelManagementDatabase.ConnectionString rather than sqlCon, and it matches the
			// row by the two EditId criteria.
			return BaseTools.SqlClient.DeleteMethod(
				PersonnelManagementDatabase.ConnectionString,
				"spTrainingNeedsDelete", new string[] {"@Criteria1", "@Criteria2"},
				new object[] { EditId[0], EditId[1] }, ref EditId);
        }
    }

}
