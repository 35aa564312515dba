// Stand-in for the design system's item types that the sidebar and the user dropdown show:
// plain data.
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.genexusunanimo
{
	public class SdtSidebarItems_SidebarItem
	{
		public SdtSidebarItems_SidebarItem( IGxContext context )
		{
			gxTpr_Sidebarsubitems = new GXBaseCollection<SdtSidebarItems_SidebarItem_SubItem>( context, "SubItem", "GeneXusUnanimo" );
		}

		public string gxTpr_Id { get; set; } = "";
		public string gxTpr_Title { get; set; } = "";
		public string gxTpr_Target { get; set; } = "";
		public string gxTpr_Icon { get; set; } = "";
		public bool gxTpr_Hassubitems { get; set; }
		public GXBaseCollection<SdtSidebarItems_SidebarItem_SubItem> gxTpr_Sidebarsubitems { get; }
	}

	public class SdtSidebarItems_SidebarItem_SubItem
	{
		public SdtSidebarItems_SidebarItem_SubItem( IGxContext context )
		{
		}

		public string gxTpr_Id { get; set; } = "";
		public string gxTpr_Title { get; set; } = "";
		public string gxTpr_Target { get; set; } = "";
	}

	public class SdtDropdownItems_DropdownItem
	{
		public SdtDropdownItems_DropdownItem( IGxContext context )
		{
		}

		public string gxTpr_Id { get; set; } = "";
		public string gxTpr_Title { get; set; } = "";
	}
}
