// Does the calling pages' part: hands the access manager's menu to gamgetbackendmenu and asks
// gamgetcurrentaccountmenu for the user dropdown, then prints both.
using System;
using GeneXus.Application;
using GeneXus.Programs.genexussecurity;
using GeneXus.Programs.genexusunanimo;
using GeneXus.Security.Backend;
using GeneXus.Utils;

// One context serves the repository, every menu option, both collections and both procedures.
IGxContext context = new GxContext( );
// Sets the repository that the procedures read; the static tenant and administrator flags are left
// false.
SdtGAMRepository.Current = new SdtGAMRepository( context ) { gxTpr_Guid = Guid.NewGuid( ).ToString( ), gxTpr_Authenticationmasterrepositoryid = 0 };

SdtGAMMenuOptionList Option( long id, string name, params SdtGAMMenuOptionList[] nodes )
{
	// For example, id 21 named Change repository gets link gamchangerepository and icon
	// icons\21.svg.
	SdtGAMMenuOptionList option = new SdtGAMMenuOptionList( context ) { gxTpr_Id = id, gxTpr_Name = name, gxTpr_Link = "gam" + name.ToLowerInvariant( ).Replace( " ", "" ), gxTpr_Icon = "icons\\" + id + ".svg" };
	option.gxTpr_Nodes.AddRange( nodes );
	return option;
}

GXExternalCollection<SdtGAMMenuOptionList> menu = new GXExternalCollection<SdtGAMMenuOptionList>( context, "GeneXus.Programs.genexussecurity.SdtGAMMenuOptionList", "Example" );
menu.Add( Option( 1, "Users" ) );
// Nested options become the group's sub items; the tests show that only this one level below a top
// option is shown.
menu.Add( Option( 2, "Repository", Option( 21, "Change repository" ), Option( 22, "Connections" ) ) );
menu.Add( Option( 3, "Settings", Option( 31, "Authentication types" ), Option( 32, "Repositories" ) ) );

// Fills sidebar through an out parameter: a top option with nodes comes back with an empty target
// and its sub items, and one without nodes comes back with its link as target.
new gamgetbackendmenu( context ).execute( menu, out GXBaseCollection<SdtSidebarItems_SidebarItem> sidebar );
Console.WriteLine( "Sidebar:" );
foreach ( SdtSidebarItems_SidebarItem item in sidebar )
{
	Console.WriteLine( $"{item.gxTpr_Id} {item.gxTpr_Title} target={item.gxTpr_Target} icon={item.gxTpr_Icon}" );
	foreach ( SdtSidebarItems_SidebarItem_SubItem sub in item.gxTpr_Sidebarsubitems )
		Console.WriteLine( $"  {sub.gxTpr_Id} {sub.gxTpr_Title} target={sub.gxTpr_Target}" );
}

// Takes no menu; the tests expect My account and Change password.
new gamgetcurrentaccountmenu( context ).execute( out GXBaseCollection<SdtDropdownItems_DropdownItem> dropdown );
Console.WriteLine( "User dropdown:" );
foreach ( SdtDropdownItems_DropdownItem item in dropdown )
	Console.WriteLine( $"{item.gxTpr_Id} {item.gxTpr_Title}" );
