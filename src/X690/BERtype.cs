/*
 * Names the four tag classes used by X.690 encoding rules.
 */
namespace WelnoRel.CALDEMEX.Snmpbrowser.X690 {
	public enum BERtype {
    	Universal,
        Application,
        Context,
        Private
    };

}
