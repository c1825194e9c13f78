/*
 * Tags each piece of editor text with a kind; None is zero and the default.
 */
using System.Windows.Forms;

namespace Synelix.Enterprise.SyntaxEditor
{
    public enum StringProp
    {
        None, 
        Word, 
        Note, 
        Keyword, 
        DataType, 
        Operator, 
        Number, 
        Text, 
        Table, 
        ExtKeyword, 
        Content, 
        Blank, 
    } // StringProp
}
