/*
 * Checks that yysyntax.Action returns null both for action -1 and for action 7.
 */
using WelnoRel.CALDEMEX.Snmpbrowser.RFC1157;
using Xunit;

public class SyntaxTests
{
	[Fact]
	public void EveryActionGivesNull()
	{
		yysyntax syntax = new yysyntax();
		Assert.Null(syntax.Action(new Tools.Parser(), new Tools.SYMBOL(), -1));
		Assert.Null(syntax.Action(new Tools.Parser(), new Tools.SYMBOL(), 7));
	}
}
