/*
 * Supplies a parser action hook for the RFC1157 symbols that returns null whatever action number
 * it receives.
 */
namespace WelnoRel.CALDEMEX.Snmpbrowser {
  using Tools = Tools;
  using System;


  namespace RFC1157 {
    [Serializable]
    public partial class yysyntax : Tools.Symbols {
      public override Object Action(Tools.Parser yyq,
                                    Tools.SYMBOL yysym,
                                    int yyact) {
        switch (yyact) {
        case -1: break;
        }
        // Both -1 and any other yyact end up here.
        return null;
      }
    }
  }
}
