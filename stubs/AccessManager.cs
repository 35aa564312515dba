// Stand-in for the access manager: its state is in memory and set by its callers, the calling
// pages' example and the tests. Nobody signs in here.
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.genexussecurity
{
	public class SdtGAMMenuOptionList
	{
		public SdtGAMMenuOptionList( IGxContext context )
		{
			gxTpr_Nodes = new GXExternalCollection<SdtGAMMenuOptionList>( context, "GeneXus.Programs.genexussecurity.SdtGAMMenuOptionList", "GeneXus.Programs" );
		}

		public long gxTpr_Id { get; set; }
		public string gxTpr_Name { get; set; } = "";
		public string gxTpr_Link { get; set; } = "";
		public string gxTpr_Icon { get; set; } = "";
		public GXExternalCollection<SdtGAMMenuOptionList> gxTpr_Nodes { get; }
	}

	public class SdtGAMRepository
	{
		readonly IGxContext context;

		public SdtGAMRepository( IGxContext context )
		{
			this.context = context;
		}

		// The repository of the current session; none until a caller sets it.
		public static SdtGAMRepository Current { get; set; }

		// Whether the current user is an administrator.
		public static bool Administrator { get; set; }

		public string gxTpr_Guid { get; set; } = "";
		public long gxTpr_Authenticationmasterrepositoryid { get; set; }

		public SdtGAMRepository get( ) => Current ?? new SdtGAMRepository( context );

		public bool isgamadministrator( out GXExternalCollection<SdtGAMError> errors )
		{
			errors = new GXExternalCollection<SdtGAMError>( context, "GeneXus.Programs.genexussecurity.SdtGAMError", "GeneXus.Programs" );
			return Administrator;
		}
	}

	public class SdtGAM
	{
		public SdtGAM( IGxContext context )
		{
		}

		// Whether this installation serves several tenants.
		public static bool MultiTenant { get; set; }

		public bool ismultitenant( ) => MultiTenant;
	}

	public class SdtGAMError
	{
	}
}
