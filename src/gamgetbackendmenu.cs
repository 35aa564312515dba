/*
 * Converts a list of GAM menu options into sidebar items, one per option, with each option's
 * children attached as sub-items. executePrivate walks the options and recurses through a new
 * instance on the same context to turn an option's child nodes into items. It then copies each
 * child into the parent's sub-item list, but only if the child passes three repository and role
 * checks. The repository is loaded lazily into a field and reused across options. initialize must
 * run before executePrivate, as execute ensures.
 */
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Data.NTier;
using GeneXus.Programs.genexussecurity;
using System;
using GeneXus.Application;
using GeneXus.Http;
namespace GeneXus.Security.Backend
{
	public class gamgetbackendmenu : GXProcedure
	{
		protected override bool IntegratedSecurityEnabled => true;

		protected override GAMSecurityLevel IntegratedSecurityLevel => GAMSecurityLevel.SecurityLow;

		public gamgetbackendmenu( )
		{
			// Standalone entry: creates its own context and loads the data stores, and IsMain
			// marks this instance as the owner so cleanup closes its connections.
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GAMDesignSystem", true);
		}

		public gamgetbackendmenu( IGxContext context )
		{
			// Nested entry, used by the recursive call below: shares the caller's context and
			// leaves IsMain false, so cleanup does not close connections the caller still needs.
			this.context = context;
			IsMain = false;
		}

		public void execute( GXExternalCollection<GeneXus.Programs.genexussecurity.SdtGAMMenuOptionList> aP0_GAMMenuOptionList ,
							 out GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem> aP1_Gxm2rootcol )
		{
			// The output collection is created here because initialize does not allocate it;
			// initialize must still run first, since executePrivate reads the repository field it
			// allocates on the first pass.
			this.AV5GAMMenuOptionList = aP0_GAMMenuOptionList;
			this.Gxm2rootcol = new GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem>(context, "SidebarItem", "GeneXusUnanimo");
			initialize();
			executePrivate();
			aP1_Gxm2rootcol=this.Gxm2rootcol;
		}

		public GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem> executeUdp( GXExternalCollection<GeneXus.Programs.genexussecurity.SdtGAMMenuOptionList> aP0_GAMMenuOptionList )
		{
			// Uses the private field as the out target, then returns the collection that execute
			// filled.
			execute(aP0_GAMMenuOptionList, out aP1_Gxm2rootcol);
			return Gxm2rootcol;
		}

		public void executeSubmit( GXExternalCollection<GeneXus.Programs.genexussecurity.SdtGAMMenuOptionList> aP0_GAMMenuOptionList ,
								   out GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem> aP1_Gxm2rootcol )
		{
			gamgetbackendmenu objgamgetbackendmenu;
			// The submitted work runs on a separate instance whose context is prepared through
			// SetSubmitInitialConfig, so it does not use this instance's working fields.
			objgamgetbackendmenu = new gamgetbackendmenu();
			objgamgetbackendmenu.AV5GAMMenuOptionList = aP0_GAMMenuOptionList;
			objgamgetbackendmenu.Gxm2rootcol = new GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem>(context, "SidebarItem", "GeneXusUnanimo");
			objgamgetbackendmenu.context.SetSubmitInitialConfig(context);
			objgamgetbackendmenu.initialize();
			Submit( executePrivateCatch,objgamgetbackendmenu);
			aP1_Gxm2rootcol=this.Gxm2rootcol;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetbackendmenu)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Logs the failure to the event log, then rethrows so the error still reaches
				// whatever ran the submitted work.
				GXUtil.SaveToEventLog("GeneXus 18 U2 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// One-based index, matching Item(); the count is reread on each pass.
			AV17GXV1 = 1;
			while ( AV17GXV1 <= AV5GAMMenuOptionList.Count )
			{
				AV6MenuItem = AV5GAMMenuOptionList.Item(AV17GXV1);
				// The repository is fetched only while its Guid is blank, so after a get() that
				// fills it, later options reuse it; its master repository id is read by the filter
				// below.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV10GAMRepository.gxTpr_Guid)) )
				{
					AV10GAMRepository = new GeneXus.Programs.genexussecurity.SdtGAMRepository(context).get();
				}
				Gxm1sidebaritems = new GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem(context);
				Gxm2rootcol.Add(Gxm1sidebaritems, 0);
				// The numeric id is formatted with up to 12 digits and no decimals, then trimmed,
				// so 5 becomes "5"; the sub-item ids below build on this value.
				Gxm1sidebaritems.gxTpr_Id = StringUtil.Trim( StringUtil.Str( AV6MenuItem.gxTpr_Id, 12, 0));
				Gxm1sidebaritems.gxTpr_Title = StringUtil.Trim( AV6MenuItem.gxTpr_Name);
				// Only options without children get a link target; others keep the default target.
				if ( AV6MenuItem.gxTpr_Nodes.Count == 0 )
				{
					Gxm1sidebaritems.gxTpr_Target = AV6MenuItem.gxTpr_Link;
				}
				Gxm1sidebaritems.gxTpr_Icon = GXDbFile.PathToUrl( AV6MenuItem.gxTpr_Icon, null);
				Gxm1sidebaritems.gxTpr_Hassubitems = AV6MenuItem.gxTpr_Nodes.Count>0;
				if ( AV6MenuItem.gxTpr_Nodes.Count > 0 )
				{
					// Recursion: a new instance on the same context converts the child nodes, so
					// each child comes back as a sidebar item with a trimmed id and title. Only
					// each child's id, title and target are copied below; the child's own
					// sub-items are not carried into this item.
					new GeneXus.Security.Backend.gamgetbackendmenu(context ).execute( AV6MenuItem.gxTpr_Nodes, out  AV7SidebarItems) ;
				}
				else
				{
					// An empty collection leaves the copy loop with nothing to do, so an option
					// without children gets no sub-items.
					AV7SidebarItems = new GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem>(context, "SidebarItem", "GeneXusUnanimo");
				}
				AV19GXV2 = 1;
				while ( AV19GXV2 <= AV7SidebarItems.Count )
				{
					AV8SubmenuItem = AV7SidebarItems.Item(AV19GXV2);
					// Three filters compare the lower-cased parent name and child title. Under
					// "repository", "change repository" is kept only in a multitenant GAM. Under
					// "settings", "authentication types" is kept only when the master repository
					// id is 0, and "repositories" only for a GAM administrator. Short-circuiting
					// means the multitenant and administrator calls run only for those exact
					// pairs.
					if ( ( StringUtil.StrCmp(StringUtil.Lower( AV6MenuItem.gxTpr_Name), "repository") != 0 ) || ( StringUtil.StrCmp(StringUtil.Lower( AV8SubmenuItem.gxTpr_Title), "change repository") != 0 ) || new GeneXus.Programs.genexussecurity.SdtGAM(context).ismultitenant() )
					{
						if ( ( StringUtil.StrCmp(StringUtil.Lower( AV6MenuItem.gxTpr_Name), "settings") != 0 ) || ( StringUtil.StrCmp(StringUtil.Lower( AV8SubmenuItem.gxTpr_Title), "authentication types") != 0 ) || AV10GAMRepository.gxTpr_Authenticationmasterrepositoryid == 0 )
						{
							if ( ( StringUtil.StrCmp(StringUtil.Lower( AV6MenuItem.gxTpr_Name), "settings") != 0 ) || ( StringUtil.StrCmp(StringUtil.Lower( AV8SubmenuItem.gxTpr_Title), "repositories") != 0 ) || new GeneXus.Programs.genexussecurity.SdtGAMRepository(context).isgamadministrator( out  AV11GAMErrorCollection) )
							{
								Gxm3sidebaritems_sidebarsubitems = new GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem_SubItem(context);
								Gxm1sidebaritems.gxTpr_Sidebarsubitems.Add(Gxm3sidebaritems_sidebarsubitems, 0);
								// The sub-item id joins the parent and child ids with an
								// underscore: parent 5 and child "12" give "5_12".
								Gxm3sidebaritems_sidebarsubitems.gxTpr_Id = StringUtil.Format("%1_%2", StringUtil.LTrimStr( AV6MenuItem.gxTpr_Id, 12, 0), StringUtil.Trim( AV8SubmenuItem.gxTpr_Id), "", "", "", "", "", "", "");
								Gxm3sidebaritems_sidebarsubitems.gxTpr_Title = StringUtil.Trim( AV8SubmenuItem.gxTpr_Title);
								Gxm3sidebaritems_sidebarsubitems.gxTpr_Target = AV8SubmenuItem.gxTpr_Target;
							}
						}
					}
					AV19GXV2 = AV19GXV2+1;
				}
				AV17GXV1 = AV17GXV1+1;
			}
			// Runs at the end of each completed pass, nested ones included; only a standalone
			// instance closes connections here.
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			// Allocates the working objects that executePrivate reads, so a reused instance starts
			// with a blank repository and reloads it; it also clears the context error code.
			AV6MenuItem = new GeneXus.Programs.genexussecurity.SdtGAMMenuOptionList(context);
			AV10GAMRepository = new GeneXus.Programs.genexussecurity.SdtGAMRepository(context);
			Gxm1sidebaritems = new GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem(context);
			AV7SidebarItems = new GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem>(context, "SidebarItem", "GeneXusUnanimo");
			AV8SubmenuItem = new GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem(context);
			AV11GAMErrorCollection = new GXExternalCollection<GeneXus.Programs.genexussecurity.SdtGAMError>( context, "GeneXus.Programs.genexussecurity.SdtGAMError", "GeneXus.Security.Backend");
			Gxm3sidebaritems_sidebarsubitems = new GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem_SubItem(context);
			context.Gx_err = 0;
		}

		private GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem> aP1_Gxm2rootcol;
		private int AV17GXV1;
		private int AV19GXV2;
		GXExternalCollection<GeneXus.Programs.genexussecurity.SdtGAMMenuOptionList> AV5GAMMenuOptionList;
		GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem> Gxm2rootcol;
		GeneXus.Programs.genexussecurity.SdtGAMMenuOptionList AV6MenuItem;
		GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem Gxm1sidebaritems;
		GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem AV8SubmenuItem;
		GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem_SubItem Gxm3sidebaritems_sidebarsubitems;
		GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtSidebarItems_SidebarItem> AV7SidebarItems;
		GXExternalCollection<GeneXus.Programs.genexussecurity.SdtGAMError> AV11GAMErrorCollection;
		GeneXus.Programs.genexussecurity.SdtGAMRepository AV10GAMRepository;
	}

}
