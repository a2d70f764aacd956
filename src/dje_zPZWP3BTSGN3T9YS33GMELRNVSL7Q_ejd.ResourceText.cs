/*
 * Returns fixed texts picked by integer identifiers. Each static method takes no arguments and
 * passes its own integer to dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd. It then
 * hands that result, with dje_zEYBERKKG53BU3NA_ejd, to GetString on the object that
 * dje_zU3VTSHCBRBA69DQ_ejd() returns. The methods hold no state of their own and none calls
 * another, so they may be called in any order. The only inputs they share are that accessor and
 * that second argument, and both are read afresh on every call, so what they hold at call time
 * decides the text returned.
 */
namespace PDFShared {
internal sealed partial class dje_zPZWP3BTSGN3T9YS33GMELRNVSL7Q_ejd {
    /// <summary>
    /// Worked trace: ResourceText599495114 passes 599495114 to dje_zWCQKU7UL_ejd. It passes that
    /// result and dje_zEYBERKKG53BU3NA_ejd to GetString and returns GetString's answer as it is.
    /// The number in the method name must match the argument, and nothing checks this, so a
    /// mismatch would quietly return some other identifier's text instead of failing.
    /// </summary>
    internal static string ResourceText599495114() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599495114), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// dje_zU3VTSHCBRBA69DQ_ejd() is called anew on every request, and nothing here keeps its
    /// result. Any cost or side effect it has is paid each time any of these methods runs,
    /// including repeated calls to the same method.
    /// </summary>
    internal static string ResourceText599496239() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496239), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// There is no try or catch. An exception thrown by the accessor, by the integer conversion or
    /// by GetString reaches the caller unchanged, and no fallback text is substituted.
    /// </summary>
    internal static string ResourceText599496196() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496196), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// Nothing checks or alters the returned value. Whatever GetString gives back, null or empty
    /// included, is passed straight to the caller, who must cope with it.
    /// </summary>
    internal static string ResourceText599496289() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496289), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496269() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496269), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496285() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496285), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// The second argument is the same dje_zEYBERKKG53BU3NA_ejd in every method. Changing what it
    /// holds between two calls therefore changes the outcome of every method here at once, not just
    /// of one.
    /// </summary>
    internal static string ResourceText599496357() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496357), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496376() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496376), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496371() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496371), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496340() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496340), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// The identifiers are not declared in numeric order: 599496446 comes before 599496386 here.
    /// Find a method by searching for its number, not by its place in the list.
    /// </summary>
    internal static string ResourceText599496446() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496446), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496386() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496386), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496487() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496487), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496452() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496452), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496470() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496470), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// Within a run the identifiers differ by small amounts: 599496545 and 599496522 are only 23
    /// apart. One wrong digit in an argument can therefore land on another valid identifier and
    /// produce a plausible but wrong text, with no error.
    /// </summary>
    internal static string ResourceText599496545() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496545), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496522() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496522), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496529() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496529), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// Each method is a single expression with no branches. The only decision in the whole process
    /// is which integer is passed, so editing that integer is the only way to change which text a
    /// given method yields.
    /// </summary>
    internal static string ResourceText599496626() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496626), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496604() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496604), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496684() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496684), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496688() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496688), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496658() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496658), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// The numbers drop back here: 599495693 follows 599496658, which is 965 lower. Declaration
    /// order has no effect on behaviour, because the methods are independent of one another.
    /// </summary>
    internal static string ResourceText599495693() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599495693), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599495783() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599495783), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599495766() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599495766), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599495816() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599495816), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599495935() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599495935), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599495872() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599495872), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// The methods take no parameters. Any value that has to be inserted into one of these texts
    /// must be added by the caller after the call, because none of these methods formats or
    /// combines anything.
    /// </summary>
    internal static string ResourceText599495977() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599495977), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599495985() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599495985), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599495959() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599495959), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496060() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496060), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496051() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496051), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496003() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496003), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496017() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496017), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// ResourceText599496114 differs from ResourceText599495114 above by exactly 1000, in a single
    /// digit. When copying or editing a line, check both the method name and its argument, because
    /// each is easy to mistake for the other.
    /// </summary>
    internal static string ResourceText599496114() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496114), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496068() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496068), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496089() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496089), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496168() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496168), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496190() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496190), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496133() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496133), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// To add a text, write another method of this exact shape with an unused number. C# rejects
    /// two parameterless methods with the same name. It accepts two differently named methods that
    /// pass the same integer, and both then return the same text.
    /// </summary>
    internal static string ResourceText599497254() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497254), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497230() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497230), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497237() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497237), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497340() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497340), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497331() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497331), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497307() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497307), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// The result depends on the integer only through dje_zWCQKU7UL_ejd. If that method returned
    /// the same value for two integers, two methods here would return identical text even though
    /// their numbers differ.
    /// </summary>
    internal static string ResourceText599497406() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497406), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497395() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497395), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497346() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497346), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497361() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497361), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497462() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497462), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497419() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497419), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497427() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497427), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497523() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497523), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// Callers that need the same text repeatedly can store the returned string themselves. This
    /// method does all three calls again each time and does not remember earlier results.
    /// </summary>
    internal static string ResourceText599497492() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497492), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497599() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497599), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497541() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497541), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497641() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497641), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497606() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497606), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497623() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497623), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497714() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497714), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599497684() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599497684), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// The numbers fall back again: 599496744 comes after 599497684. Adding entries anywhere in the
    /// list is harmless, because no code here depends on position or on neighbouring numbers.
    /// </summary>
    internal static string ResourceText599496744() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496744), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496765() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496765), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496707() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496707), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496809() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496809), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496828() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496828), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496793() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496793), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// A fixed number is passed to fixed calls, but the returned string is not fixed. It depends on
    /// dje_zEYBERKKG53BU3NA_ejd and on what GetString finds, so the same method may return
    /// different text under different settings.
    /// </summary>
    internal static string ResourceText599496894() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496894), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496844() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496844), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496856() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496856), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496940() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496940), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496929() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496929), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496944() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496944), dje_zEYBERKKG53BU3NA_ejd); }
    internal static string ResourceText599496896() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496896), dje_zEYBERKKG53BU3NA_ejd); }
    /// <summary>
    /// All 78 methods, from ResourceText599495114 through this one, share the same
    /// single-expression shape. A change to how texts are fetched, such as a different second
    /// argument, must be repeated in every method, or the methods will disagree.
    /// </summary>
    internal static string ResourceText599496917() { return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599496917), dje_zEYBERKKG53BU3NA_ejd); }
}
}
