/*
 * Static logging front end gated by the CurrentDebugLevel bit flags. Each enabled message goes to
 * the Unity console, to AcIosCommonPlugin.Log and, when an LcLoggerDisplay exists, to its
 * on-screen list, then bumps a shared counter. Reflection helpers turn objects into indented text:
 * var_dump_ret walks public properties down to a depth limit, and _DumpMessage walks protobuf
 * messages and hides null optional fields. Their text is written through Debug, so the DEBUG flag
 * governs them.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using UnityEngine;
	
public class LcLogger
{
	//===========================================================================
	// Definition of Public instance.
	//===========================================================================

	// enums.

	[Flags]
	public enum EDebugLevel
	{
		/// <summary>
		/// Flags combine bitwise: DEBUG | ERROR = 0x5 lets Debug and Error write but not Warning or
		/// DebugDump.
		/// </summary>
		NONE		= 0x0000,
		DEBUG		= 0x0001,
		WARNING		= 0x0002,
		ERROR		= 0x0004,
		BYTE_DUMP	= 0x0008,
	}

	// エラーの詳しさ
	public enum EVERBOSE
	{
		NORMAL,
	}

	/// <summary>
	/// With only ERROR set by default, every other level stays silent until this changes.
	/// </summary>
	public static EDebugLevel CurrentDebugLevel = EDebugLevel.ERROR;
	
	
	//===========================================================================
	// Definition of Private instance.
	//===========================================================================

	private static long mCounter = 0;
	
	
	//===========================================================================
	// Definition of Public static.
	//===========================================================================
		
	// methods.

	public static void Debug( string aMessage )
	{
		if( ( CurrentDebugLevel & EDebugLevel.DEBUG ) == 0 )
		{
			return;
		}
		
		// All three outputs show the same counter value, which is incremented only after writing.
		UnityEngine.Debug.Log( "("+mCounter.ToString()+")"+aMessage );
		AcIosCommonPlugin.Log( "[log]("+mCounter.ToString()+")"+aMessage );
		_Display( "[log]("+mCounter.ToString()+")"+aMessage );
		mCounter++;
	}
	
	
	/// <summary>
	/// string.Format runs before Debug checks the level, so the formatting cost is paid even when
	/// DEBUG is off.
	/// </summary>
	public static void Debug( string aFormat, params object[] aParams )
	{
		Debug( string.Format( aFormat, aParams ) );
	}
	
	// 画面のログ表示があれば (起きているもの: 探さないのでワーカースレッドからも呼べる), そこにも出す
	private static void _Display( string aMessage )
	{
		if( Singleton<LcLoggerDisplay>.instance != null ) Singleton<LcLoggerDisplay>.instance.Print( aMessage );
	}
	
	/// <summary>
	/// Builds the counter in parentheses with the file name and line number, then the method, then
	/// the message, on three lines. Only the text after the last backslash of the path is kept, so
	/// C:\src\File.cs becomes File.cs.
	/// </summary>
	private static string _BuildMessage( StackFrame aStackFrame , string aMessage )
	{
		
		string fileName = aStackFrame.GetFileName();
		string[] fileList = fileName.Split('\\');
		
		StringBuilder builder = new StringBuilder();
		builder.Append( "(" ).Append( mCounter.ToString() ).Append( ") " );
		builder.Append( fileList[(fileList.Length-1)] ).Append( " " ).Append( aStackFrame.GetFileLineNumber() ).Append( "\n" );
		builder.Append( aStackFrame.GetMethod().ToString() ).Append( "\n" );
		builder.Append( aMessage );
		return builder.ToString();
	}
	
	/// <summary>
	/// Writes to the Unity console as a warning, and with a "[warning]" prefix to the native and
	/// on-screen outputs; the counter advances without appearing in the text.
	/// </summary>
	public static void Warning( string aMessage, int aStackDepth = 1 )
	{
		if( ( CurrentDebugLevel & EDebugLevel.WARNING ) == 0 )
		{
			return;
		}

		UnityEngine.Debug.LogWarning( aMessage );
		AcIosCommonPlugin.Log( "[warning]"+aMessage );
		_Display( "[warning]"+aMessage );
		mCounter++;
	}


	public static void Warning( string aMessage, StackFrame aStackFrame )
	{
		if( ( CurrentDebugLevel & EDebugLevel.WARNING ) == 0 )
		{
			return;
		}

		UnityEngine.Debug.LogWarning( aMessage );
		AcIosCommonPlugin.Log( "[warning]"+aMessage );
		_Display( "[warning]"+aMessage );
		mCounter++;
	}

	
	/// <summary>
	/// Same routing as Warning, but using LogError and an "[error]" prefix.
	/// </summary>
	public static void Error( string aMessage, int aStackDepth = 1 )
	{
		if( ( CurrentDebugLevel & EDebugLevel.ERROR ) == 0 )
		{
			return;
		}

		UnityEngine.Debug.LogError( aMessage );
		AcIosCommonPlugin.Log( "[error]"+aMessage );
		_Display( "[error]"+aMessage );
		mCounter++;
	}


	public static void Error( string aMessage, EVERBOSE aVerbose )
	{
		Error( aMessage );
	}


	public static void Error( string aMessage, LogDisplayTag aTag )
	{
		// The tag goes first, so the native log reads "[error][tag] message".
		Error( "[" + aTag + "] " + aMessage );
	}


	public static void Error( string aMessage, StackFrame aStackFrame )
	{
		if( ( CurrentDebugLevel & EDebugLevel.ERROR ) == 0 )
		{
			return;
		}

		UnityEngine.Debug.LogError( aMessage );
		AcIosCommonPlugin.Log( "[error]"+aMessage );
		_Display( "[error]"+aMessage );
		mCounter++;
	}
	
	
	public static void DebugDump( byte[] aBuffer, string aTag )
	{
		if( ( CurrentDebugLevel & EDebugLevel.BYTE_DUMP ) == 0 )
		{
			return;
		}

		StringBuilder strBuilder = new StringBuilder();
		int count = 0;
		foreach( byte b in aBuffer )
		{
			// Hex digits carry no zero padding, so bytes 01 0A print as "1 a". A "- " follows
			// every fourth byte and a newline every sixteenth.
			strBuilder.Append( Convert.ToString(b,16) );
			strBuilder.Append( " " );
			count++;
			if( ( count % 4 ) == 0 )
			{
				strBuilder.Append( "- " );
			}
			
			if( ( count % 16 ) == 0 )
			{
				strBuilder.Append( "\n" );
			}
		}
		// Output goes through Debug, so DEBUG must also be set, or nothing appears despite
		// BYTE_DUMP.
		Debug( "["+aTag+"] byte[] : " + strBuilder.ToString() );
		Debug( "["+aTag+"] Length : " + aBuffer.Length );
	}
	
	
	//汎用変数ダンプ処理
	public static string var_dump_ret( object obj, int recursion = 6 )
	{
		// recursion is a depth, not a remaining budget. Each nested property adds 1, each
		// collection element adds 2, and output stops at 10, so the default 6 reaches properties
		// three levels below obj.
		if( recursion >= 10 )
		{
			return string.Empty;
		}
		
		StringBuilder builder = new StringBuilder();
		// A null obj throws here, outside the try blocks, whereas a throwing getter only skips
		// that property through the empty catch.
		Type t = obj.GetType();
		System.Reflection.PropertyInfo[] propInfos = t.GetProperties();
		foreach( System.Reflection.PropertyInfo info in propInfos )
		{
			try
			{
				
				object val = info.GetValue( obj, null );
				string before = string.Empty;
				string padstr = "|   ";
				string padding = "|...";
				if( recursion > 0 )
				{
					// The indent is recursion-1 copies of "|   " followed by "|...", so recursion
					// 3 gives "|   |   |...".
					before = new StringBuilder( padding ).Insert( 0, padstr, recursion-1 ).ToString();
				}
				
				if( val != null )
				{
					
					string valstr = val.ToString();
					if( val is string ) { valstr = '"' + valstr + '"'; }
					builder.AppendFormat( "{0}{1} = {2}\n", before, info.Name, valstr );
					
					try
					{
						if( val is System.Collections.ICollection )
						{
							int i = 0;
							foreach ( object v in (System.Collections.ICollection)val )
							{
								string dsp = string.Format("{0}[{1}]",info.Name,i);
								before = new StringBuilder( padding ).Insert( 0, padstr, recursion ).ToString();
								builder.AppendFormat( "{0}{1} = {2}\n", before, dsp, v.ToString() );
								builder.Append( var_dump_ret( v, recursion+2 ) );
								i++;
							}
							// After its elements, the collection itself is also dumped as an
							// object, listing properties such as Count.
							builder.Append( var_dump_ret( val, recursion+1 ) );
						} else {
							builder.Append( var_dump_ret( val, recursion+1 ) );
						}
					}
					catch{}
				} else {
					builder.AppendFormat( "{0}{1} = {2}\n", before, info.Name, "null" );
				}
			} catch {}
		}
		
		return builder.ToString();
	}
	
	
	public static void var_dump( object obj, int recursion = 4 )
	{
		if( ( CurrentDebugLevel & EDebugLevel.DEBUG ) == 0 )
		{
			return;
		}
		
		Debug( var_dump_ret( obj, recursion ) );
	}
	
	public static void var_dump_array( object[] obj, int recursion = 4 )
	{
		foreach( object o in obj )
		{
			var_dump( o, recursion );
		}
	}

	//パケットダンプ処理
	public static void DumpPrpgMessage( Protocol.PrpgMessage message )
	{
		if( ( CurrentDebugLevel & EDebugLevel.DEBUG ) == 0 )
		{
			return;
		}
		
		Debug( _DumpMessage( message, 0 ) );
	}
	
	/// <summary>
	/// Indents two spaces per depth and wraps each non-simple value as name { ... }. Depth is
	/// raised only for the nested call, so sibling lines keep their indent.
	/// </summary>
	private static string _DumpMessage( object message, int depth = 0)
	{
		StringBuilder builder = new StringBuilder();
		
		string padding = string.Empty;
		if( depth > 0 )
		{
			padding = new StringBuilder().Insert( 0, " ", depth*2 ).ToString();
		}
		
		Type t = message.GetType();
		System.Reflection.PropertyInfo[] propInfos = t.GetProperties();
		foreach( System.Reflection.PropertyInfo info in propInfos )
		{
			try
			{
				// Null is printed for required ProtoMember fields and for properties without the
				// attribute, while null optional fields are left out.
				bool showNull = true;
				ProtoBuf.ProtoMemberAttribute[] attributes = (ProtoBuf.ProtoMemberAttribute[])info.GetCustomAttributes( typeof(ProtoBuf.ProtoMemberAttribute), true );
				if( attributes.Length > 0 )
				{
					showNull = attributes[0].IsRequired;
				}
				
				object val = info.GetValue( message, null );
				if( val != null )
				{
					if( val is System.Collections.ICollection )
					{
						// Each collection element repeats the property name, so a list holding 1
						// and 2 prints "items: 1" then "items: 2".
						foreach ( object v in (System.Collections.ICollection)val )
						{
							
							if( !IsSimpleType( v.GetType() ) )
							{
								depth++;
								builder.AppendFormat( "{0}{1} {{\n{2}{3}}}\n", padding, info.Name, _DumpMessage( v, depth ), padding );
								depth--;
							} else {
								string valstr = v.ToString();
								if( v is string ) { valstr = '"' + valstr + '"'; }
								builder.AppendFormat( "{0}{1}: {2}\n", padding, info.Name, valstr );
							}
						}
					} else {
						if( !IsSimpleType( val.GetType() ) )
						{
							depth++;
							builder.AppendFormat( "{0}{1} {{\n{2}{3}}}\n", padding, info.Name, _DumpMessage( val, depth ), padding );
							depth--;
						} else {
							string valstr = val.ToString();
							if( val is string ) { valstr = '"' + valstr + '"'; }
							builder.AppendFormat( "{0}{1}: {2}\n", padding, info.Name, valstr );
						}
					}
				} else if( showNull ) {
					builder.AppendFormat( "{0}{1}: {2}\n", padding, info.Name, "null" );
				}
			} catch {}
		}
		
		return builder.ToString();
	}
	
	/// <summary>
	/// True for value types (structs and enums included), for string, and for any type whose
	/// TypeCode is not Object; _DumpMessage recurses into every other type.
	/// </summary>
	public static bool IsSimpleType( Type type )
	{    
		return
			type.IsValueType ||
				type.IsPrimitive ||
				new Type[]
			{
			typeof(string),
			typeof(decimal),
			typeof(DateTime),
			typeof(DateTimeOffset),
			typeof(TimeSpan),
			typeof(Guid)
		}.Contains(type) ||
			Convert.GetTypeCode(type) != TypeCode.Object;
	}
}
