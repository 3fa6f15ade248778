// Stand-in for the runtime of the parser generator that produced src/yysyntax.cs: no registry
// serves it, so this holds only the types that yysyntax derives from and names.
namespace Tools
{
	using System;

	public class Parser
	{
	}

	public class SYMBOL
	{
	}

	/// <summary>
	/// The semantic actions of a generated grammar.
	/// </summary>
	[Serializable]
	public abstract class Symbols
	{
		public abstract object Action(Parser yyq, SYMBOL yysym, int yyact);
	}
}
