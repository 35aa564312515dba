// Stand-in for the runtime that the procedures are generated for: only the members they call,
// with its state in memory. It holds no themes, messages in other languages or data stores.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using GeneXus.Application;
namespace GeneXus.Application
{
	public enum GAMSecurityLevel
	{
		SecurityLow
	}

	public interface IGxContext
	{
		int Gx_err { get; set; }
		void SetDefaultTheme( string name, bool isDefault );
		string GetMessage( string key, string language );
		void SetSubmitInitialConfig( IGxContext callerContext );
		void CloseConnections( );
	}

	public class GxContext : IGxContext
	{
		public int Gx_err { get; set; }

		// There are no themes to choose from.
		public void SetDefaultTheme( string name, bool isDefault )
		{
		}

		// Only the language the messages are written in is held, so a message is its own key.
		public string GetMessage( string key, string language ) => key;

		// A submitted procedure has nothing of its caller's to take over.
		public void SetSubmitInitialConfig( IGxContext callerContext )
		{
		}

		// Nothing is connected: the state is in memory.
		public void CloseConnections( )
		{
		}
	}
}

namespace GeneXus.Procedure
{
	public abstract class GXProcedure
	{
		protected IGxContext context;
		protected bool IsMain;

		protected virtual bool IntegratedSecurityEnabled => false;

		protected virtual GAMSecurityLevel IntegratedSecurityLevel => GAMSecurityLevel.SecurityLow;

		public abstract void initialize( );

		public abstract void cleanup( );

		// The calling page, not the procedure, ends the application.
		protected void ExitApp( )
		{
		}

		protected void Submit( WaitCallback callback, object procedure )
		{
			ThreadPool.QueueUserWorkItem( callback, procedure );
		}
	}
}

namespace GeneXus.Data.NTier
{
	public static class DataStoreUtil
	{
		// There are no data stores to load.
		public static void LoadDataStores( IGxContext context )
		{
		}
	}
}

namespace GeneXus.Utils
{
	public static class StringUtil
	{
		public static string RTrim( string value ) => value.TrimEnd( );

		public static string Trim( string value ) => value.Trim( );

		public static string Lower( string value ) => value.ToLowerInvariant( );

		public static int StrCmp( string left, string right ) => string.CompareOrdinal( left, right );

		public static string Str( decimal value, int length, int decimals ) => value.ToString( "F" + decimals, CultureInfo.InvariantCulture ).PadLeft( length );

		public static string LTrimStr( decimal value, int length, int decimals ) => Str( value, length, decimals ).TrimStart( );

		public static string Format( string value, params string[] args ) => Regex.Replace( value, "%([1-9])", m => args[m.Groups[1].Value[0] - '1'] );
	}

	public static class GXUtil
	{
		public static void SaveToEventLog( string source, Exception e )
		{
			Console.Error.WriteLine( source + ": " + e );
		}
	}

	public static class GXDbFile
	{
		public static string PathToUrl( string path, IGxContext context ) => path.Contains( "://" ) ? path : path.Replace( '\\', '/' );
	}

	public class GXBaseCollection<T> : List<T>
	{
		public GXBaseCollection( IGxContext context, string name, string nameSpace )
		{
		}

		public T Item( int index ) => this[index - 1];

		// Position 0 appends; otherwise the item goes in at that 1-based position.
		public void Add( T item, int index ) => Insert( index == 0 ? Count : index - 1, item );
	}

	public class GXExternalCollection<T> : GXBaseCollection<T>
	{
		public GXExternalCollection( IGxContext context, string type, string nameSpace ) : base( context, type, nameSpace )
		{
		}
	}
}
