/*
 * Holds process-wide settings in static fields, plus groups of named constants, so any class can
 * read or change them without passing them around. clsSQLite.GetSqlconnectionString writes the
 * connection strings and database name here. It also reads Destination_Selected to decide whether
 * to search the server for a matching database.
 */
using System.Data;
using System.Windows.Forms;


	public class clsDeclaration
	{
		/// <summary>
		/// Set by clsSQLite.GetSqlconnectionString; emptied when the source row is missing or the
		/// test connection fails.
		/// </summary>
		public static string strSQlConnectionString;

        public static string strMasterConnectionString;

        public static string DataBaseName;

        /// <summary>
        /// Compared with Destination.UMA_DB converted to text, so it holds a code as a digit string
        /// such as "0".
        /// </summary>
        public static string Destination_Selected;

        public static string LoginName;

        public static string ApplicationType = "U";

        public static string ApplicationLicense = "NL";

        public static int Group_Display = 0;

        public static int MDI_Width;

        public static int MDI_Height;

		public static string ProductName = "UMA3";

		public static int intOffset = 0;	

		public static DataTable Application_Config_DT;

		public static short KeyBoardDisplay = 0;

		public class Destination
		{
			public const short UMA_DB = 0;

			public const short WinCC_7_5_SP_1 = 1;

			public const short WinCC_7_5_SP_2_AUSP1 = 2;
            public const short WinCC_7_5_SP_2_AUSP1_StateText = 3;
            public const short WinCC_7_5_SP_2_AUSP1_CommentsText = 4;

            public const short WinCC_7_5_SP_2_AUSP2 = 5;

            public const short Rcokwell = 6;

			public const short WinCC_7_4 = 7;
            public const short WinCC_7_4_0_1_Text1 = 8;
            public const short WinCC_7_4_14_Text3 = 9;
        }

        public class Access
		{
			public const short View = 0;

			public const short Add = 1;

			public const short Edit = 2;

			/// <summary>
			/// Access codes combine rights in one value; None lies below View, so it grants nothing.
			/// </summary>
			public const short Add_Edit = 3;

			public const short Add_Delete = 4;

			public const short Add_Edit_Delete = 5;

			public const short None = -1;
		}

		/// <summary>
		/// Yes is 0 and No is 1, the reverse of a bool conversion, so compare against these
		/// constants rather than converting.
		/// </summary>
		public class Yes_No
		{
			public const short Yes = 0;

			public const short No = 1;
		}

        /// <summary>
        /// Codes matched against a ParameterCode column; clsSQLite looks up the code "DSO" in that
        /// column the same way.
        /// </summary>
        public class ParameterCode
        {
            public const string Source = "SC";

            public const string Group_Access = "GRPA";

            public const string User_Setting = "USRS";

            public const string User_Access = "USRA";

            public const string Windows_Keyboard = "WKEY";

            public const string Policy_Setting = "POLS";
        }

        public static DataTable Report_DT;

        public static DataTable Report_Config_DT;

        public static string Report_FromDateTime;

        public static string Report_ToDateTime;
	}
