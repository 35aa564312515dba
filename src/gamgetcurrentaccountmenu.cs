/*
 * Builds the two entries of the current account's dropdown menu, "My account" and then "Change
 * password". Both ids and titles are passed through context.GetMessage. execute fills a new
 * collection, executeUdp returns it, and executeSubmit runs the same body on a separate instance.
 * cleanup closes connections only when this instance created its own context.
 */
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Data.NTier;
using System;
using GeneXus.Application;
using GeneXus.Http;
namespace GeneXus.Security.Backend
{
	public class gamgetcurrentaccountmenu : GXProcedure
	{
		protected override bool IntegratedSecurityEnabled => true;

		protected override GAMSecurityLevel IntegratedSecurityLevel => GAMSecurityLevel.SecurityLow;

		public gamgetcurrentaccountmenu( )
		{
			// Creates its own context, so IsMain lets cleanup close its connections.
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GAMDesignSystem", true);
		}

		public gamgetcurrentaccountmenu( IGxContext context )
		{
			// Shares the caller's context; IsMain stays false so the caller's connections remain
			// open.
			this.context = context;
			IsMain = false;
		}

		public void execute( out GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtDropdownItems_DropdownItem> aP0_Gxm2rootcol )
		{
			// The collection is allocated here because initialize only prepares the entry object
			// and resets the error code.
			this.Gxm2rootcol = new GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtDropdownItems_DropdownItem>(context, "DropdownItem", "GeneXusUnanimo");
			initialize();
			executePrivate();
			aP0_Gxm2rootcol=this.Gxm2rootcol;
		}

		public GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtDropdownItems_DropdownItem> executeUdp( )
		{
			execute(out aP0_Gxm2rootcol);
			return Gxm2rootcol;
		}

		public void executeSubmit( out GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtDropdownItems_DropdownItem> aP0_Gxm2rootcol )
		{
			gamgetcurrentaccountmenu objgamgetcurrentaccountmenu;
			objgamgetcurrentaccountmenu = new gamgetcurrentaccountmenu();
			objgamgetcurrentaccountmenu.Gxm2rootcol = new GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtDropdownItems_DropdownItem>(context, "DropdownItem", "GeneXusUnanimo");
			objgamgetcurrentaccountmenu.context.SetSubmitInitialConfig(context);
			objgamgetcurrentaccountmenu.initialize();
			Submit( executePrivateCatch,objgamgetcurrentaccountmenu);
			aP0_Gxm2rootcol=this.Gxm2rootcol;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetcurrentaccountmenu)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Logs the failure, then rethrows so it still propagates.
				GXUtil.SaveToEventLog("GeneXus 18 U2 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			Gxm1dropdownitems = new GeneXus.Programs.genexusunanimo.SdtDropdownItems_DropdownItem(context);
			Gxm2rootcol.Add(Gxm1dropdownitems, 0);
			// The id goes through GetMessage just like the title, so a translation of the key
			// changes the id as well as the visible text.
			Gxm1dropdownitems.gxTpr_Id = context.GetMessage( "myaccount", "");
			Gxm1dropdownitems.gxTpr_Title = context.GetMessage( "My account", "");
			// A new object is needed before the second entry: the first one is already in the
			// collection, so setting its fields again would overwrite the "My account" entry.
			Gxm1dropdownitems = new GeneXus.Programs.genexusunanimo.SdtDropdownItems_DropdownItem(context);
			Gxm2rootcol.Add(Gxm1dropdownitems, 0);
			Gxm1dropdownitems.gxTpr_Id = context.GetMessage( "change-password", "");
			Gxm1dropdownitems.gxTpr_Title = context.GetMessage( "Change password", "");
			// Closes connections only for a standalone instance, then calls ExitApp.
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
			Gxm1dropdownitems = new GeneXus.Programs.genexusunanimo.SdtDropdownItems_DropdownItem(context);
			context.Gx_err = 0;
		}

		private GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtDropdownItems_DropdownItem> aP0_Gxm2rootcol;
		private GXBaseCollection<GeneXus.Programs.genexusunanimo.SdtDropdownItems_DropdownItem> Gxm2rootcol;
		GeneXus.Programs.genexusunanimo.SdtDropdownItems_DropdownItem Gxm1dropdownitems;
	}

}
