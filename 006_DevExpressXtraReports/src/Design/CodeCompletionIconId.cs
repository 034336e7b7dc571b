/*
 * Kinds of code-completion items that an icon stands for, numbered 0 to 10 in declaration order.
 */
namespace DevExpress.XtraReports.Design {
    public enum CodeCompletionIconId {
        Class = 0,
        Delegate = 1,
        Enum = 2,
        Event = 3,
        Field = 4,
        Interface = 5,
        Keyword = 6,
        Method = 7,
        Namespace = 8,
        Property = 9,
        Struct = 10
    }
}
