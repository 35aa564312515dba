/*
 * Runs gamgetbackendmenu and gamgetcurrentaccountmenu against the in-memory access manager and
 * checks what they return. Option builds a menu tree, and Sidebar wraps the menu call so each test
 * can pass top-level options and read back sidebar items. Tests that depend on the static
 * repository, tenant or administrator state set it first. The checks cover how fields map, how
 * deep nesting goes, which sub items are dropped, and the fixed user dropdown.
 */
using System.Linq;
using GeneXus.Application;
using GeneXus.Programs.genexussecurity;
using GeneXus.Programs.genexusunanimo;
using GeneXus.Utils;
using Xunit;
namespace GeneXus.Security.Backend.Tests
{
	// One class, so the tests that set the access manager's state never run in parallel.
	public class MenuTests
	{
		/// <summary>
		/// Shared by every option, collection and procedure that a test builds.
		/// </summary>
		readonly IGxContext context = new GxContext( );

		SdtGAMMenuOptionList Option( long id, string name, params SdtGAMMenuOptionList[] nodes )
		{
			// A link of slash plus id and an icon path with a backslash let the checks see both
			// mappings: id 3 gives link /3 and icon img\3.svg.
			SdtGAMMenuOptionList option = new SdtGAMMenuOptionList( context ) { gxTpr_Id = id, gxTpr_Name = name, gxTpr_Link = "/" + id, gxTpr_Icon = "img\\" + id + ".svg" };
			option.gxTpr_Nodes.AddRange( nodes );
			return option;
		}

		/// <summary>
		/// Returns what gamgetbackendmenu gives through its out parameter, so no options gives an
		/// empty sidebar.
		/// </summary>
		GXBaseCollection<SdtSidebarItems_SidebarItem> Sidebar( params SdtGAMMenuOptionList[] options )
		{
			GXExternalCollection<SdtGAMMenuOptionList> menu = new GXExternalCollection<SdtGAMMenuOptionList>( context, "SdtGAMMenuOptionList", "Tests" );
			menu.AddRange( options );
			new gamgetbackendmenu( context ).execute( menu, out GXBaseCollection<SdtSidebarItems_SidebarItem> sidebar );
			return sidebar;
		}

		[Fact]
		public void BackendMenuTurnsOptionsIntoSidebarItems( )
		{
			SdtGAMRepository.Current = new SdtGAMRepository( context ) { gxTpr_Guid = "a1" };
			// Three levels: 3 is a leaf with a padded name, and 7 holds 12, which holds 13.
			GXBaseCollection<SdtSidebarItems_SidebarItem> sidebar = Sidebar( Option( 3, " Users " ), Option( 7, "Roles", Option( 12, "Role list", Option( 13, "Deep" ) ) ) );

			Assert.Equal( 2, sidebar.Count );
			SdtSidebarItems_SidebarItem leaf = sidebar.Item( 1 ), group = sidebar.Item( 2 );
			// A leaf's id becomes text, its name is trimmed, its link becomes the target and the
			// backslash in its icon becomes a slash.
			Assert.Equal( ("3", "Users", "/3", "img/3.svg", false), (leaf.gxTpr_Id, leaf.gxTpr_Title, leaf.gxTpr_Target, leaf.gxTpr_Icon, leaf.gxTpr_Hassubitems) );
			// A group gets an empty target, even though its option has link /7.
			Assert.Equal( ("7", "Roles", "", true), (group.gxTpr_Id, group.gxTpr_Title, group.gxTpr_Target, group.gxTpr_Hassubitems) );
			// Only the second level becomes sub items, so 13 under 12 is left out; the sub item's
			// id joins the parent and child ids with an underscore, giving 7_12.
			SdtSidebarItems_SidebarItem_SubItem sub = Assert.Single( group.gxTpr_Sidebarsubitems );
			Assert.Equal( ("7_12", "Role list", ""), (sub.gxTpr_Id, sub.gxTpr_Title, sub.gxTpr_Target) );
			Assert.Empty( Sidebar( ) );
		}

		[Theory]
		[InlineData( false, "Other", "Other" )]
		[InlineData( true, "Change Repository,Other", "Authentication types,Repositories,Other" )]
		public void BackendMenuDropsSubItemsByInstallationAndUser( bool on, string repositoryItems, string settingsItems )
		{
			// Tenant mode, the administrator flag and the master repository id (0 when on, 4 when
			// off) switch together, so these cases can't tell which one drops which item.
			SdtGAM.MultiTenant = on;
			SdtGAMRepository.Administrator = on;
			SdtGAMRepository.Current = new SdtGAMRepository( context ) { gxTpr_Guid = "a1", gxTpr_Authenticationmasterrepositoryid = on ? 0 : 4 };
			// With everything off, Change Repository leaves the first group, and Authentication
			// types and Repositories leave the second; Other stays in both cases.
			GXBaseCollection<SdtSidebarItems_SidebarItem> sidebar = Sidebar( Option( 1, "REPOSITORY", Option( 2, "Change Repository" ), Option( 3, "Other" ) ), Option( 4, "Settings", Option( 5, "Authentication types" ), Option( 6, "Repositories" ), Option( 7, "Other" ) ) );

			Assert.Equal( repositoryItems, string.Join( ",", sidebar.Item( 1 ).gxTpr_Sidebarsubitems.Select( s => s.gxTpr_Title ) ) );
			Assert.Equal( settingsItems, string.Join( ",", sidebar.Item( 2 ).gxTpr_Sidebarsubitems.Select( s => s.gxTpr_Title ) ) );
		}

		[Fact]
		public void CurrentAccountMenuGivesTheUserDropdown( )
		{
			// Built without a context and with no access manager state set; executeUdp returns the
			// list instead of giving it through an out parameter.
			GXBaseCollection<SdtDropdownItems_DropdownItem> dropdown = new gamgetcurrentaccountmenu( ).executeUdp( );

			Assert.Equal( new[] { ("myaccount", "My account"), ("change-password", "Change password") }, dropdown.Select( i => (i.gxTpr_Id, i.gxTpr_Title) ) );
		}
	}
}
