/*
 * Returns fixed texts through a numbered set of static accessors, GetText601 to GetText680, each
 * of which fetches one string from a lookup object. Every accessor takes the same path. It calls
 * dje_zU3VTSHCBRBA69DQ_ejd to get the object that answers GetString, turns a fixed integer into a
 * key with dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd, and passes that key with
 * the static field dje_zEYBERKKG53BU3NA_ejd to GetString. The methods keep no state of their own
 * and only read that shared field. Each result therefore depends on the field's value at call time
 * and on what the helper and the lookup object return.
 */
namespace PDFShared
{
    internal sealed partial class dje_zPZWP3BTSGN3T9YS33GMELRNVSL7Q_ejd
    {
        /// <summary>
        /// Takes no arguments, so the text it selects is fixed by the integer 599503967 in its
        /// body. Only the lookup object and the shared field can change what comes back.
        /// </summary>
        internal static string GetText601()
        {
            // C# evaluates the receiver call first, then the key helper, then the field read. A
            // failure in dje_zU3VTSHCBRBA69DQ_ejd therefore stops the call before the key helper
            // runs.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599503967), dje_zEYBERKKG53BU3NA_ejd);
        }
        /// <summary>
        /// GetText602 passes 599504033, which is larger than the 599504004 used by GetText603. The
        /// integers do not rise with the method numbers and cannot be computed from them.
        /// </summary>
        internal static string GetText602()
        {
            // The lookup object is requested again on every call, because these methods keep no
            // reference to it. Any reuse between calls is decided inside dje_zU3VTSHCBRBA69DQ_ejd.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504033), dje_zEYBERKKG53BU3NA_ejd);
        }
        /// <summary>
        /// The number in the method name, here 603, never appears in the body. Renaming an accessor
        /// leaves its text unchanged, while editing the integer argument changes it.
        /// </summary>
        internal static string GetText603()
        {
            // No exception from the key helper or from GetString is caught here, so it reaches the
            // caller unchanged.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504004), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText604()
        {
            // The field dje_zEYBERKKG53BU3NA_ejd is read on each call and not captured. Assigning
            // it between two calls can make this same accessor return different text.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504026), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText605()
        {
            // GetString's result is returned directly with no check or fallback. The caller
            // receives exactly what the lookup object yields for this key.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504088), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText606()
        {
            // Each accessor stands alone. Calling GetText606 does not depend on any earlier
            // accessor having run, and it does not affect later ones.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504164), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText607()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504184), dje_zEYBERKKG53BU3NA_ejd);
        }
        /// <summary>
        /// GetText608 and GetText609 differ only in their integer argument, like every pair in this
        /// set.
        /// </summary>
        internal static string GetText608()
        {
            // GetText608 uses 599504142 and GetText609 uses 599504130, only twelve apart.
            // Mistyping one digit can silently select another entry instead of failing visibly.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504142), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText609()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504130), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText610()
        {
            // These accessors write no shared state. Concurrent calls to them only read the field
            // and invoke the two helper members.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504239), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText611()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504226), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText612()
        {
            // GetText612 uses 599504193, which is below both of its neighbours, 599504226 before
            // it and 599504301 after it. This shows again that the argument order follows no
            // sequence.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504193), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText613()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504301), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText614()
        {
            // The key helper receives a plain int, so the argument must stay a 32-bit literal. The
            // values here all sit near 599.5 million, well inside the int range.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504318), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText615()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504271), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText616()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504280), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText617()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504366), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText618()
        {
            // The integer is the only per-method input, so two accessors given the same integer
            // would return the same text.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504334), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText619()
        {
            // GetText619 jumps from the 599504334 used by GetText618 to 599505447. The arguments
            // come in loose clusters, so the integer for a new accessor cannot be worked out from
            // its neighbours.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505447), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText620()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505415), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText621()
        {
            // GetText621 passes 599505428, which lies between the values of GetText620 (599505415)
            // and GetText622 (599505526).
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505428), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText622()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505526), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText623()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505474), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText624()
        {
            // The same two-argument GetString overload is used throughout. The second argument is
            // always the shared field and never a value chosen per method.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505493), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText625()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505579), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText626()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505567), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText627()
        {
            // When the lookup object is called, the key has already been computed. Any side
            // effects of the key helper happen even if GetString then fails.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505637), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText628()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505655), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText629()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505617), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText630()
        {
            // GetText630 passes 599505696, while GetText629 passes the smaller 599505617.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505696), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText631()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505712), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText632()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505667), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText633()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505790), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText634()
        {
            // The accessors are internal and static. Callers anywhere in the assembly reach them
            // through the class name, with no instance to create.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505738), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText635()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505748), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText636()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505825), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText637()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505843), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText638()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505795), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText639()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505813), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText640()
        {
            // GetText640 uses 599505902 and GetText642 uses 599505907, five apart, with 599505912
            // for GetText641 between them. Adjacent accessors can therefore hold very close
            // integers.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505902), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText641()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505912), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText642()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505907), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText643()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505886), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText644()
        {
            // GetText644 drops back to 599504937 after GetText643 used 599505886. The values for
            // 644 onward overlap the range already used by 619 to 643.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504937), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText645()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504957), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText646()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504924), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText647()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505020), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText648()
        {
            // GetText648 passes 599505008, which is smaller than the 599505020 of GetText647
            // before it.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505008), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText649()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599504963), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText650()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505058), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText651()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505035), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText652()
        {
            // The field read is the last step before GetString runs. Any change made to the field
            // by the key helper during the call would already show in the value passed.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505045), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText653()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505124), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText654()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505142), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText655()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505091), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText656()
        {
            // GetText656 passes 599505106, while GetText655 passes 599505091 and GetText657 passes
            // 599505190.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505106), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText657()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505190), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText658()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505157), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText659()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505252), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText660()
        {
            // Removing an accessor here takes its text out of reach through this class. The string
            // itself stays wherever the lookup object gets it from.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505223), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText661()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505326), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText662()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505343), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText663()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505289), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText664()
        {
            // GetText664 and GetText665 use 599505387 and 599505394, only seven apart. An
            // off-by-one edit while copying a line could select a neighbouring entry without any
            // error.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505387), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText665()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505394), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText666()
        {
            // GetText666 ends the 5054xx-range run with 599505372. GetText667 then moves up to
            // 599506478.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599505372), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText667()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599506478), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText668()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599506490), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText669()
        {
            // GetText669 passes 599506446, which is below the 599506490 used by GetText668 just
            // before it.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599506446), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText670()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599506457), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText671()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599506533), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText672()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599506548), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText673()
        {
            // GetText673 uses 599506496, which is smaller than the 599506548 of GetText672.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599506496), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText674()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599506606), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText675()
        {
            // GetText675 passes 599506608, just two above the 599506606 of GetText674. This is the
            // closest pair in the set, so these two lines need extra care when edited.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599506608), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText676()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599506591), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText677()
        {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599506671), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText678()
        {
            // GetText678 passes 599506628, below the 599506671 of GetText677.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599506628), dje_zEYBERKKG53BU3NA_ejd);
        }
        internal static string GetText679()
        {
            // GetText679 passes 599506641, thirteen above the 599506628 used by GetText678.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599506641), dje_zEYBERKKG53BU3NA_ejd);
        }
        /// <summary>
        /// GetText680 closes the numbered run, and its argument 599506730 is the largest in the
        /// set. An accessor added after it may still need a smaller integer.
        /// </summary>
        internal static string GetText680()
        {
            // This accessor follows the same receiver, key and field order as all the others, so
            // the rules noted above for evaluation, exceptions and the shared field hold here too.
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599506730), dje_zEYBERKKG53BU3NA_ejd);
        }
    }
}
