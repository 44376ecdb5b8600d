/*
 * Keeps one shared catalogue of TPyrometerType entries and returns a list of them for a given
 * vendor id. The first read of DeviceDefinitions runs the private constructor, which fills
 * _GarvizaDeviceList with 176 fixed entries. Later reads return that same instance, so the table
 * is built once per stored instance rather than per caller. Callers then call get_devlist: vendor
 * id 832 gets _GarvizaDeviceList, and any other value gets _DummyDeviceList, which nothing ever
 * fills. Both lists are handed out as the stored objects themselves, so every caller shares, and
 * can change, the same data.
 */
using System.Collections.Generic;
using System.Linq;

namespace IOLUserTool
{
    /// <summary>
    /// The constructor is private, so code outside the class cannot create an instance with new.
    /// The usual route is SDeviceDefs.DeviceDefinitions.get_devlist(vendorid). All table data lives
    /// in instance fields, so each lookup goes through the one object that the static property
    /// keeps.
    /// </summary>
    class SDeviceDefs
    {
        #region FIELDS

        /// <summary>
        /// Holds the single instance. It is null until DeviceDefinitions is first read, and after
        /// that it holds the object that every later read returns. Nothing in this class sets it
        /// back to null, so once created the catalogue stays for the life of the process.
        /// </summary>
        static private SDeviceDefs _DeviceDefinitions;

        #endregion FIELDS

        #region PROPERTIES

        /// <summary>
        /// Static accessor that all callers use to reach the catalogue. Because it is internal,
        /// only code in the same assembly can get at the definitions.
        /// </summary>
        static internal SDeviceDefs DeviceDefinitions
        {
            // Creates the instance lazily and then returns it. Reading this property is the only
            // place in the class where the constructor runs.
            get
            {
                // The null test puts off building the 176-entry table until someone first asks for
                // it, so a run that never reads device definitions never builds it. On later
                // reads, one after another, the test is false and the stored instance is used
                // again without calling the constructor.
                if (_DeviceDefinitions == null)
                    _DeviceDefinitions = new SDeviceDefs();

                // Returns the stored object, not a new one, so a change made through one caller's
                // result is visible to every other caller that holds the same instance.
                return _DeviceDefinitions;
            }
        }

        #endregion PROPERTIES

        #region PRIVATE FIELDS

        /// <summary>
        /// Nothing in this class ever adds to this list, so it stays empty. get_devlist returns it
        /// for every vendor id other than 832. Callers therefore get an empty list instead of null:
        /// Count is 0 and a foreach over it simply does nothing, with no null check needed. Any
        /// item a caller adds to the returned list stays in this shared field and shows up for
        /// every later unknown vendor id.
        /// </summary>
        private List<TPyrometerType> _DummyDeviceList = new List<TPyrometerType>();

        /// <summary>
        /// Filled only by the constructor below, in the order of the Add calls, and handed out
        /// as-is for vendor id 832. Order matters to any search that takes the first match, because
        /// several entries share a name, and some share a name and a range. For example, "PK 18"
        /// appears twice with range 0..1000 and differs only in id.
        /// </summary>
        private List<TPyrometerType> _GarvizaDeviceList = new List<TPyrometerType>();

        #endregion PRIVATE FIELDS

        #region CONSTRUCTORS

        /// <summary>
        /// Runs when DeviceDefinitions first finds no instance. The field initializers have already
        /// created both lists before this body runs, so the body only has to fill
        /// _GarvizaDeviceList. Each Add uses an object initializer that sets the same nine members
        /// (id, pdinlen, series, name, range, type, variant, mb_start, mb_end and dac_max). Adding
        /// a row means giving all of them, or any member left out keeps whatever TPyrometerType
        /// gives it by default.
        /// </summary>
        private SDeviceDefs()
        {
            #region GARVIZA_DEVICELIST

            // At this point the field initializer has just made a new, empty list, so Clear leaves
            // it empty. It makes sure that the Add lines below are the whole table, even if this
            // body were ever run on a list that already held items.
            _GarvizaDeviceList.Clear();
            // Opens the PKB_TP group of type T entries, which runs through the PKB_SP, PKB_Q and
            // PKB_Q_ATD rows up to the PKL 80 entry. These first 26 entries all use dac_max 8191,
            // while every later entry uses 4095. In each entry the range text repeats mb_start and
            // mb_end. Here "0..1000" matches 0 and 1000, so a change to one of these must be made
            // to the other as well.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x200b01, pdinlen = 4, series = ESeries.PKB_TP, name = "PK 11", range = "0..1000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 0, mb_end = 1000, dac_max = 8191 });
            // mb_start can be negative. Here it is -30, so the span from mb_start to mb_end is 300
            // - (-30) = 330, not 300. Any code that works with these members has to handle signed
            // values.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x200c01, pdinlen = 4, series = ESeries.PKB_TP, name = "PK 12", range = "-30..300", type = EPType.T, variant = EVariant.NORMAL, mb_start = -30, mb_end = 300, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x200e01, pdinlen = 4, series = ESeries.PKB_TP, name = "PK 14", range = "0..500", type = EPType.T, variant = EVariant.NORMAL, mb_start = 0, mb_end = 500, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x201201, pdinlen = 4, series = ESeries.PKB_TP, name = "PK 18", range = "0..1000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 0, mb_end = 1000, dac_max = 8191 });
            // Same name, range and every other member as the entry above; only the last byte of id
            // differs (0x201202 against 0x201201). Name and range together therefore do not pick
            // out one entry here, and only id does.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x201202, pdinlen = 4, series = ESeries.PKB_TP, name = "PK 18", range = "0..1000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 0, mb_end = 1000, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x202901, pdinlen = 4, series = ESeries.PKB_TP, name = "PK 41", range = "300..1300", type = EPType.T, variant = EVariant.NORMAL, mb_start = 300, mb_end = 1300, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x202a01, pdinlen = 4, series = ESeries.PKB_TP, name = "PK 42", range = "500..2500", type = EPType.T, variant = EVariant.NORMAL, mb_start = 500, mb_end = 2500, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x203301, pdinlen = 4, series = ESeries.PKB_TP, name = "PK 51", range = "400..1400", type = EPType.T, variant = EVariant.NORMAL, mb_start = 400, mb_end = 1400, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x203401, pdinlen = 4, series = ESeries.PKB_TP, name = "PK 52", range = "500..2000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 500, mb_end = 2000, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x204801, pdinlen = 4, series = ESeries.PKB_TP, name = "PK 72", range = "400..2000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 400, mb_end = 2000, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x204901, pdinlen = 4, series = ESeries.PKB_TP, name = "PK 73", range = "500..2500", type = EPType.T, variant = EVariant.NORMAL, mb_start = 500, mb_end = 2500, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x204a01, pdinlen = 4, series = ESeries.PKB_TP, name = "PK 74", range = "250..1700", type = EPType.T, variant = EVariant.NORMAL, mb_start = 250, mb_end = 1700, dac_max = 8191 });
            // First PKB_SP entry. From here the type is EPType.S, but pdinlen stays 4 and dac_max
            // stays 8191. Those two values follow the series group in this block, not the type.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x201501, pdinlen = 4, series = ESeries.PKB_SP, name = "PK 21", range = "250..1600", type = EPType.S, variant = EVariant.NORMAL, mb_start = 250, mb_end = 1600, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x201801, pdinlen = 4, series = ESeries.PKB_SP, name = "PK 24", range = "250..1600", type = EPType.S, variant = EVariant.NORMAL, mb_start = 250, mb_end = 1600, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x201901, pdinlen = 4, series = ESeries.PKB_SP, name = "PK 25", range = "75..650", type = EPType.S, variant = EVariant.NORMAL, mb_start = 75, mb_end = 650, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x201d01, pdinlen = 4, series = ESeries.PKB_SP, name = "PK 29", range = "150..800", type = EPType.S, variant = EVariant.NORMAL, mb_start = 150, mb_end = 800, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x201f01, pdinlen = 4, series = ESeries.PKB_SP, name = "PK 31", range = "500..2500", type = EPType.S, variant = EVariant.NORMAL, mb_start = 500, mb_end = 2500, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x202301, pdinlen = 4, series = ESeries.PKB_SP, name = "PK 35", range = "450..1400", type = EPType.S, variant = EVariant.NORMAL, mb_start = 450, mb_end = 1400, dac_max = 8191 });
            // First type Q entry, and it raises pdinlen to 10. In the whole table, every T and S
            // entry uses pdinlen 4, while Q entries use 10 (PKB_Q, PKB_Q_ATD and PXA) or 8 (PK_QU
            // and PK_QU_FLAME). pdinlen must therefore be read from each entry, not worked out
            // from type.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x204401, pdinlen = 10, series = ESeries.PKB_Q, name = "PK 68", range = "550..1400", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 550, mb_end = 1400, dac_max = 8191 });
            // The "PKL" names stay in the PKB_TP and PKB_SP series with dac_max 8191. The name
            // prefix alone does not tell you the series or dac_max, so read those members
            // directly.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x220b01, pdinlen = 4, series = ESeries.PKB_TP, name = "PKL 11", range = "0..1000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 0, mb_end = 1000, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x221c01, pdinlen = 4, series = ESeries.PKB_SP, name = "PKL 28", range = "250..1600", type = EPType.S, variant = EVariant.NORMAL, mb_start = 250, mb_end = 1600, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x221d01, pdinlen = 4, series = ESeries.PKB_SP, name = "PKL 29", range = "180..1200", type = EPType.S, variant = EVariant.NORMAL, mb_start = 180, mb_end = 1200, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x222601, pdinlen = 4, series = ESeries.PKB_SP, name = "PKL 38", range = "500..2500", type = EPType.S, variant = EVariant.NORMAL, mb_start = 500, mb_end = 2500, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x223f01, pdinlen = 10, series = ESeries.PKB_Q, name = "PKL 63", range = "650..1600", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 650, mb_end = 1600, dac_max = 8191 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x224401, pdinlen = 10, series = ESeries.PKB_Q, name = "PKL 68", range = "650..1600", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 650, mb_end = 1600, dac_max = 8191 });
            // The only entry with series PKB_Q_ATD. Its other members match the PKL 63 and PKL 68
            // rows just above, so code that branches on series treats it apart from them even
            // though its numbers are the same.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x225001, pdinlen = 10, series = ESeries.PKB_Q_ATD, name = "PKL 80", range = "650..1600", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 650, mb_end = 1600, dac_max = 8191 });
            // Opens the PK_TP group. From here to the end of the table, dac_max is 4095. Many
            // names repeat an earlier PKB name with a suffix added (e.g. "PK 11 AF 1" beside "PK
            // 11"), and the ranges match. The ids, however, are shorter values such as 0x0b01
            // rather than 0x200b01, so a lookup by id finds the two as separate entries.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x0b01, pdinlen = 4, series = ESeries.PK_TP, name = "PK 11 AF 1", range = "0..1000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 0, mb_end = 1000, dac_max = 4095 });
            // Same model and range as the line above, with the name and the low byte of id
            // changed. These numbered pairs repeat all through this block, and each number is a
            // separate entry.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x0b02, pdinlen = 4, series = ESeries.PK_TP, name = "PK 11 AF 2", range = "0..1000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 0, mb_end = 1000, dac_max = 4095 });
            // Same negative start as the PKB "PK 12" entry: mb_start -30, mb_end 300. The range
            // text "-30..300" keeps the minus sign, so anything that splits the range text on ".."
            // gets "-30" and "300".
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x0c01, pdinlen = 4, series = ESeries.PK_TP, name = "PK 12 AF 1", range = "-30..300", type = EPType.T, variant = EVariant.NORMAL, mb_start = -30, mb_end = 300, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x0e01, pdinlen = 4, series = ESeries.PK_TP, name = "PK 14 AF 1", range = "0..500", type = EPType.T, variant = EVariant.NORMAL, mb_start = 0, mb_end = 500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x1201, pdinlen = 4, series = ESeries.PK_TP, name = "PK 18 AF 1", range = "0..1000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 0, mb_end = 1000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x1202, pdinlen = 4, series = ESeries.PK_TP, name = "PK 18 AF 2", range = "0..1000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 0, mb_end = 1000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x2901, pdinlen = 4, series = ESeries.PK_TP, name = "PK 41 AF 1", range = "300..1300", type = EPType.T, variant = EVariant.NORMAL, mb_start = 300, mb_end = 1300, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x2a01, pdinlen = 4, series = ESeries.PK_TP, name = "PK 42 AF 1", range = "500..2500", type = EPType.T, variant = EVariant.NORMAL, mb_start = 500, mb_end = 2500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x3301, pdinlen = 4, series = ESeries.PK_TP, name = "PK 51 AF 1", range = "400..1400", type = EPType.T, variant = EVariant.NORMAL, mb_start = 400, mb_end = 1400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x3401, pdinlen = 4, series = ESeries.PK_TP, name = "PK 52 AF 1", range = "500..2000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 500, mb_end = 2000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x4801, pdinlen = 4, series = ESeries.PK_TP, name = "PK 72 AF 1", range = "400..2000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 400, mb_end = 2000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x4901, pdinlen = 4, series = ESeries.PK_TP, name = "PK 73 AF 1", range = "500..2500", type = EPType.T, variant = EVariant.NORMAL, mb_start = 500, mb_end = 2500, dac_max = 4095 });
            // PKL names also appear inside the PK_TP series. As with the PKB block, the series
            // comes from the series member, not from the name.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x20b01, pdinlen = 4, series = ESeries.PK_TP, name = "PKL 11 AF 1", range = "0..1000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 0, mb_end = 1000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x20b02, pdinlen = 4, series = ESeries.PK_TP, name = "PKL 11 AF 2", range = "0..1000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 0, mb_end = 1000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x1501, pdinlen = 4, series = ESeries.PK_SP, name = "PK 21 AF 1", range = "250..1600", type = EPType.S, variant = EVariant.NORMAL, mb_start = 250, mb_end = 1600, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x1801, pdinlen = 4, series = ESeries.PK_SP, name = "PK 24 AF 1", range = "250..1600", type = EPType.S, variant = EVariant.NORMAL, mb_start = 250, mb_end = 1600, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x1901, pdinlen = 4, series = ESeries.PK_SP, name = "PK 25 AF 1", range = "75..650", type = EPType.S, variant = EVariant.NORMAL, mb_start = 75, mb_end = 650, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x1d01, pdinlen = 4, series = ESeries.PK_SP, name = "PK 29 AF 1", range = "150..800", type = EPType.S, variant = EVariant.NORMAL, mb_start = 150, mb_end = 800, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x1f01, pdinlen = 4, series = ESeries.PK_SP, name = "PK 31 AF 1", range = "500..2500", type = EPType.S, variant = EVariant.NORMAL, mb_start = 500, mb_end = 2500, dac_max = 4095 });
            // Four PKF 26 entries, numbered 1 to 4, that differ only in id (0x11a01 to 0x11a04)
            // and name. Range 300..1600, type, series and the scaling members are the same in all
            // four.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x11a01, pdinlen = 4, series = ESeries.PK_SP, name = "PKF 26 AF 1", range = "300..1600", type = EPType.S, variant = EVariant.NORMAL, mb_start = 300, mb_end = 1600, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x11a02, pdinlen = 4, series = ESeries.PK_SP, name = "PKF 26 AF 2", range = "300..1600", type = EPType.S, variant = EVariant.NORMAL, mb_start = 300, mb_end = 1600, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x11a03, pdinlen = 4, series = ESeries.PK_SP, name = "PKF 26 AF 3", range = "300..1600", type = EPType.S, variant = EVariant.NORMAL, mb_start = 300, mb_end = 1600, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x11a04, pdinlen = 4, series = ESeries.PK_SP, name = "PKF 26 AF 4", range = "300..1600", type = EPType.S, variant = EVariant.NORMAL, mb_start = 300, mb_end = 1600, dac_max = 4095 });
            // Four PKF 36 entries follow the same pattern as PKF 26: ids 0x12401 to 0x12404 with a
            // shared range of 550..2500.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x12401, pdinlen = 4, series = ESeries.PK_SP, name = "PKF 36 AF 1", range = "550..2500", type = EPType.S, variant = EVariant.NORMAL, mb_start = 550, mb_end = 2500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x12402, pdinlen = 4, series = ESeries.PK_SP, name = "PKF 36 AF 2", range = "550..2500", type = EPType.S, variant = EVariant.NORMAL, mb_start = 550, mb_end = 2500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x12403, pdinlen = 4, series = ESeries.PK_SP, name = "PKF 36 AF 3", range = "550..2500", type = EPType.S, variant = EVariant.NORMAL, mb_start = 550, mb_end = 2500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x12404, pdinlen = 4, series = ESeries.PK_SP, name = "PKF 36 AF 4", range = "550..2500", type = EPType.S, variant = EVariant.NORMAL, mb_start = 550, mb_end = 2500, dac_max = 4095 });
            // PKL 25 uses 100..800, while the PKB "PKL" rows and the earlier PK 25 entries use
            // 75..650 or 180..1200. Ranges are set per entry and cannot be worked out from the
            // number in the name.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x21901, pdinlen = 4, series = ESeries.PK_SP, name = "PKL 25 AF 1", range = "100..800", type = EPType.S, variant = EVariant.NORMAL, mb_start = 100, mb_end = 800, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x21c01, pdinlen = 4, series = ESeries.PK_SP, name = "PKL 28 AF 1", range = "250..1600", type = EPType.S, variant = EVariant.NORMAL, mb_start = 250, mb_end = 1600, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x21c02, pdinlen = 4, series = ESeries.PK_SP, name = "PKL 28 AF 2", range = "250..1600", type = EPType.S, variant = EVariant.NORMAL, mb_start = 250, mb_end = 1600, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x21d01, pdinlen = 4, series = ESeries.PK_SP, name = "PKL 29 AF 1", range = "180..1200", type = EPType.S, variant = EVariant.NORMAL, mb_start = 180, mb_end = 1200, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x22601, pdinlen = 4, series = ESeries.PK_SP, name = "PKL 38 AF 1", range = "500..2500", type = EPType.S, variant = EVariant.NORMAL, mb_start = 500, mb_end = 2500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x22602, pdinlen = 4, series = ESeries.PK_SP, name = "PKL 38 AF 2", range = "500..2500", type = EPType.S, variant = EVariant.NORMAL, mb_start = 500, mb_end = 2500, dac_max = 4095 });
            // The only PK_QU_FLAME entry. It is type Q, and pdinlen here is 8, not the 10 used by
            // the PKB_Q and PXA Q rows.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x3e01, pdinlen = 8, series = ESeries.PK_QU_FLAME, name = "PK 62 AF 1", range = "700..1700", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 700, mb_end = 1700, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x4401, pdinlen = 8, series = ESeries.PK_QU, name = "PK 68 AF 1", range = "550..1400", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 550, mb_end = 1400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x14201, pdinlen = 8, series = ESeries.PK_QU, name = "PKF 66 AF 1", range = "700..1800", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 700, mb_end = 1800, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x14202, pdinlen = 8, series = ESeries.PK_QU, name = "PKF 66 AF 2", range = "700..1800", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 700, mb_end = 1800, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x14203, pdinlen = 8, series = ESeries.PK_QU, name = "PKF 66 AF 3", range = "700..1800", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 700, mb_end = 1800, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x14204, pdinlen = 8, series = ESeries.PK_QU, name = "PKF 66 AF 4", range = "700..1800", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 700, mb_end = 1800, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x14205, pdinlen = 8, series = ESeries.PK_QU, name = "PKF 66 AF 5", range = "700..1800", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 700, mb_end = 1800, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x23f01, pdinlen = 8, series = ESeries.PK_QU, name = "PKL 63 AF 1", range = "650..1600", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 650, mb_end = 1600, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x23f02, pdinlen = 8, series = ESeries.PK_QU, name = "PKL 63 AF 2", range = "650..1600", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 650, mb_end = 1600, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x24401, pdinlen = 8, series = ESeries.PK_QU, name = "PKL 68 AF 1", range = "650..1600", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 650, mb_end = 1600, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x24402, pdinlen = 8, series = ESeries.PK_QU, name = "PKL 68 AF 2", range = "650..1600", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 650, mb_end = 1600, dac_max = 4095 });
            // The three PRA entries. Two are type T and one is type S, all with pdinlen 4 and
            // dac_max 4095. PR 18 uses range 0..500.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x30b01, pdinlen = 4, series = ESeries.PRA, name = "PR 11", range = "0..1000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 0, mb_end = 1000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x31201, pdinlen = 4, series = ESeries.PRA, name = "PR 18", range = "0..500", type = EPType.T, variant = EVariant.NORMAL, mb_start = 0, mb_end = 500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x31501, pdinlen = 4, series = ESeries.PRA, name = "PR 21", range = "250..1600", type = EPType.S, variant = EVariant.NORMAL, mb_start = 250, mb_end = 1600, dac_max = 4095 });
            // Opens the 103 PXA entries that end the table. Most models come as three rows with
            // the same id low bytes and range. The plain name has variant NORMAL and an id
            // starting 0x10, the "/L" name has LASER and 0x11, and the "/C" name has CAMERA and
            // 0x12. For example: 0x100a01, 0x110a01, 0x120a01.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x100a01, pdinlen = 4, series = ESeries.PXA, name = "PX 10", range = "0..1000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 0, mb_end = 1000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x110a01, pdinlen = 4, series = ESeries.PXA, name = "PX 10/L", range = "0..1000", type = EPType.T, variant = EVariant.LASER, mb_start = 0, mb_end = 1000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x120a01, pdinlen = 4, series = ESeries.PXA, name = "PX 10/C", range = "0..1000", type = EPType.T, variant = EVariant.CAMERA, mb_start = 0, mb_end = 1000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x100d01, pdinlen = 4, series = ESeries.PXA, name = "PX 13", range = "500..1600", type = EPType.T, variant = EVariant.NORMAL, mb_start = 500, mb_end = 1600, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x110d01, pdinlen = 4, series = ESeries.PXA, name = "PX 13/L", range = "500..1600", type = EPType.T, variant = EVariant.LASER, mb_start = 500, mb_end = 1600, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x120d01, pdinlen = 4, series = ESeries.PXA, name = "PX 13/C", range = "500..1600", type = EPType.T, variant = EVariant.CAMERA, mb_start = 500, mb_end = 1600, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x100f01, pdinlen = 4, series = ESeries.PXA, name = "PX 15", range = "500..2500", type = EPType.T, variant = EVariant.NORMAL, mb_start = 500, mb_end = 2500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x110f01, pdinlen = 4, series = ESeries.PXA, name = "PX 15/L", range = "500..2500", type = EPType.T, variant = EVariant.LASER, mb_start = 500, mb_end = 2500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x120f01, pdinlen = 4, series = ESeries.PXA, name = "PX 15/C", range = "500..2500", type = EPType.T, variant = EVariant.CAMERA, mb_start = 500, mb_end = 2500, dac_max = 4095 });
            // Second PX 15 range, 300..1300, with its own NORMAL, LASER and CAMERA rows. Only id
            // and range tell these apart from the three rows above.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x100f02, pdinlen = 4, series = ESeries.PXA, name = "PX 15", range = "300..1300", type = EPType.T, variant = EVariant.NORMAL, mb_start = 300, mb_end = 1300, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x110f02, pdinlen = 4, series = ESeries.PXA, name = "PX 15/L", range = "300..1300", type = EPType.T, variant = EVariant.LASER, mb_start = 300, mb_end = 1300, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x120f02, pdinlen = 4, series = ESeries.PXA, name = "PX 15/C", range = "300..1300", type = EPType.T, variant = EVariant.CAMERA, mb_start = 300, mb_end = 1300, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x101101, pdinlen = 4, series = ESeries.PXA, name = "PX 17", range = "400..2000", type = EPType.T, variant = EVariant.NORMAL, mb_start = 400, mb_end = 2000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x111101, pdinlen = 4, series = ESeries.PXA, name = "PX 17/L", range = "400..2000", type = EPType.T, variant = EVariant.LASER, mb_start = 400, mb_end = 2000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x121101, pdinlen = 4, series = ESeries.PXA, name = "PX 17/C", range = "400..2000", type = EPType.T, variant = EVariant.CAMERA, mb_start = 400, mb_end = 2000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x101201, pdinlen = 4, series = ESeries.PXA, name = "PX 18", range = "500..2500", type = EPType.T, variant = EVariant.NORMAL, mb_start = 500, mb_end = 2500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x111201, pdinlen = 4, series = ESeries.PXA, name = "PX 18/L", range = "500..2500", type = EPType.T, variant = EVariant.LASER, mb_start = 500, mb_end = 2500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x121201, pdinlen = 4, series = ESeries.PXA, name = "PX 18/C", range = "500..2500", type = EPType.T, variant = EVariant.CAMERA, mb_start = 500, mb_end = 2500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x101401, pdinlen = 4, series = ESeries.PXA, name = "PX 20", range = "210..2000", type = EPType.S, variant = EVariant.NORMAL, mb_start = 210, mb_end = 2000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x111401, pdinlen = 4, series = ESeries.PXA, name = "PX 20/L", range = "210..2000", type = EPType.S, variant = EVariant.LASER, mb_start = 210, mb_end = 2000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x121401, pdinlen = 4, series = ESeries.PXA, name = "PX 20/C", range = "210..2000", type = EPType.S, variant = EVariant.CAMERA, mb_start = 210, mb_end = 2000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x101402, pdinlen = 4, series = ESeries.PXA, name = "PX 20", range = "350..2500", type = EPType.S, variant = EVariant.NORMAL, mb_start = 350, mb_end = 2500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x111402, pdinlen = 4, series = ESeries.PXA, name = "PX 20/L", range = "350..2500", type = EPType.S, variant = EVariant.LASER, mb_start = 350, mb_end = 2500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x121402, pdinlen = 4, series = ESeries.PXA, name = "PX 20/C", range = "350..2500", type = EPType.S, variant = EVariant.CAMERA, mb_start = 350, mb_end = 2500, dac_max = 4095 });
            // PX 28 uses 75..650, the lowest mb_end among the PXA type S rows. Its span is 650 -
            // 75 = 575.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x101c01, pdinlen = 4, series = ESeries.PXA, name = "PX 28", range = "75..650", type = EPType.S, variant = EVariant.NORMAL, mb_start = 75, mb_end = 650, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x111c01, pdinlen = 4, series = ESeries.PXA, name = "PX 28/L", range = "75..650", type = EPType.S, variant = EVariant.LASER, mb_start = 75, mb_end = 650, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x121c01, pdinlen = 4, series = ESeries.PXA, name = "PX 28/C", range = "75..650", type = EPType.S, variant = EVariant.CAMERA, mb_start = 75, mb_end = 650, dac_max = 4095 });
            // PX 29 has three range sets (250..2000, 150..800 and 180..1200), with ids ending 01,
            // 02 and 03. Together they make nine entries named "PX 29", "PX 29/L" or "PX 29/C".
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x101d01, pdinlen = 4, series = ESeries.PXA, name = "PX 29", range = "250..2000", type = EPType.S, variant = EVariant.NORMAL, mb_start = 250, mb_end = 2000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x111d01, pdinlen = 4, series = ESeries.PXA, name = "PX 29/L", range = "250..2000", type = EPType.S, variant = EVariant.LASER, mb_start = 250, mb_end = 2000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x121d01, pdinlen = 4, series = ESeries.PXA, name = "PX 29/C", range = "250..2000", type = EPType.S, variant = EVariant.CAMERA, mb_start = 250, mb_end = 2000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x101d02, pdinlen = 4, series = ESeries.PXA, name = "PX 29", range = "150..800", type = EPType.S, variant = EVariant.NORMAL, mb_start = 150, mb_end = 800, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x111d02, pdinlen = 4, series = ESeries.PXA, name = "PX 29/L", range = "150..800", type = EPType.S, variant = EVariant.LASER, mb_start = 150, mb_end = 800, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x121d02, pdinlen = 4, series = ESeries.PXA, name = "PX 29/C", range = "150..800", type = EPType.S, variant = EVariant.CAMERA, mb_start = 150, mb_end = 800, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x101d03, pdinlen = 4, series = ESeries.PXA, name = "PX 29", range = "180..1200", type = EPType.S, variant = EVariant.NORMAL, mb_start = 180, mb_end = 1200, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x111d03, pdinlen = 4, series = ESeries.PXA, name = "PX 29/L", range = "180..1200", type = EPType.S, variant = EVariant.LASER, mb_start = 180, mb_end = 1200, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x121d03, pdinlen = 4, series = ESeries.PXA, name = "PX 29/C", range = "180..1200", type = EPType.S, variant = EVariant.CAMERA, mb_start = 180, mb_end = 1200, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x101e01, pdinlen = 4, series = ESeries.PXA, name = "PX 30", range = "500..2500", type = EPType.S, variant = EVariant.NORMAL, mb_start = 500, mb_end = 2500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x111e01, pdinlen = 4, series = ESeries.PXA, name = "PX 30/L", range = "500..2500", type = EPType.S, variant = EVariant.LASER, mb_start = 500, mb_end = 2500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x121e01, pdinlen = 4, series = ESeries.PXA, name = "PX 30/C", range = "500..2500", type = EPType.S, variant = EVariant.CAMERA, mb_start = 500, mb_end = 2500, dac_max = 4095 });
            // PX 35 reaches mb_end 3000, the highest among type S entries. Its span is 3000 - 600
            // = 2400.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102301, pdinlen = 4, series = ESeries.PXA, name = "PX 35", range = "600..3000", type = EPType.S, variant = EVariant.NORMAL, mb_start = 600, mb_end = 3000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x112301, pdinlen = 4, series = ESeries.PXA, name = "PX 35/L", range = "600..3000", type = EPType.S, variant = EVariant.LASER, mb_start = 600, mb_end = 3000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x122301, pdinlen = 4, series = ESeries.PXA, name = "PX 35/C", range = "600..3000", type = EPType.S, variant = EVariant.CAMERA, mb_start = 600, mb_end = 3000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x101501, pdinlen = 4, series = ESeries.PXA, name = "PX 21", range = "250..2000", type = EPType.S, variant = EVariant.LASER, mb_start = 250, mb_end = 2000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x101f01, pdinlen = 4, series = ESeries.PXA, name = "PX 31", range = "500..2500", type = EPType.S, variant = EVariant.LASER, mb_start = 500, mb_end = 2500, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102401, pdinlen = 4, series = ESeries.PXA, name = "PX 36", range = "650..3000", type = EPType.S, variant = EVariant.LASER, mb_start = 650, mb_end = 3000, dac_max = 4095 });
            // First PXA type Q entry. pdinlen moves from 4 to 10 and stays there for every PXA row
            // to the end of the table. The triples pattern picks up again, with PX 40 repeated
            // over four ranges.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102801, pdinlen = 10, series = ESeries.PXA, name = "PX 40", range = "500..1400", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 500, mb_end = 1400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x112801, pdinlen = 10, series = ESeries.PXA, name = "PX 40/L", range = "500..1400", type = EPType.Q, variant = EVariant.LASER, mb_start = 500, mb_end = 1400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x122801, pdinlen = 10, series = ESeries.PXA, name = "PX 40/C", range = "500..1400", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 500, mb_end = 1400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102802, pdinlen = 10, series = ESeries.PXA, name = "PX 40", range = "650..1700", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 650, mb_end = 1700, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x112802, pdinlen = 10, series = ESeries.PXA, name = "PX 40/L", range = "650..1700", type = EPType.Q, variant = EVariant.LASER, mb_start = 650, mb_end = 1700, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x122802, pdinlen = 10, series = ESeries.PXA, name = "PX 40/C", range = "650..1700", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 650, mb_end = 1700, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102803, pdinlen = 10, series = ESeries.PXA, name = "PX 40", range = "750..2400", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 750, mb_end = 2400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x112803, pdinlen = 10, series = ESeries.PXA, name = "PX 40/L", range = "750..2400", type = EPType.Q, variant = EVariant.LASER, mb_start = 750, mb_end = 2400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x122803, pdinlen = 10, series = ESeries.PXA, name = "PX 40/C", range = "750..2400", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 750, mb_end = 2400, dac_max = 4095 });
            // PX 40 in its widest range: 850..3000, a span of 3000 - 850 = 2150. Each of the four
            // PX 40 ranges has its own id ending, 01 to 04, in the NORMAL, LASER and CAMERA rows.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102804, pdinlen = 10, series = ESeries.PXA, name = "PX 40", range = "850..3000", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 850, mb_end = 3000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x112804, pdinlen = 10, series = ESeries.PXA, name = "PX 40/L", range = "850..3000", type = EPType.Q, variant = EVariant.LASER, mb_start = 850, mb_end = 3000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x122804, pdinlen = 10, series = ESeries.PXA, name = "PX 40/C", range = "850..3000", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 850, mb_end = 3000, dac_max = 4095 });
            // PX 43 repeats the four-range pattern of PX 40, with the same first range index
            // scheme. Its first range starts at 600 where PX 40's starts at 500, so the two models
            // do not share every range.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102b01, pdinlen = 10, series = ESeries.PXA, name = "PX 43", range = "600..1400", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 600, mb_end = 1400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x112b01, pdinlen = 10, series = ESeries.PXA, name = "PX 43/L", range = "600..1400", type = EPType.Q, variant = EVariant.LASER, mb_start = 600, mb_end = 1400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x122b01, pdinlen = 10, series = ESeries.PXA, name = "PX 43/C", range = "600..1400", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 600, mb_end = 1400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102b02, pdinlen = 10, series = ESeries.PXA, name = "PX 43", range = "650..1700", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 650, mb_end = 1700, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x112b02, pdinlen = 10, series = ESeries.PXA, name = "PX 43/L", range = "650..1700", type = EPType.Q, variant = EVariant.LASER, mb_start = 650, mb_end = 1700, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x122b02, pdinlen = 10, series = ESeries.PXA, name = "PX 43/C", range = "650..1700", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 650, mb_end = 1700, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102b03, pdinlen = 10, series = ESeries.PXA, name = "PX 43", range = "750..2400", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 750, mb_end = 2400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x112b03, pdinlen = 10, series = ESeries.PXA, name = "PX 43/L", range = "750..2400", type = EPType.Q, variant = EVariant.LASER, mb_start = 750, mb_end = 2400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x122b03, pdinlen = 10, series = ESeries.PXA, name = "PX 43/C", range = "750..2400", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 750, mb_end = 2400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102b04, pdinlen = 10, series = ESeries.PXA, name = "PX 43", range = "850..3000", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 850, mb_end = 3000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x112b04, pdinlen = 10, series = ESeries.PXA, name = "PX 43/L", range = "850..3000", type = EPType.Q, variant = EVariant.LASER, mb_start = 850, mb_end = 3000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x122b04, pdinlen = 10, series = ESeries.PXA, name = "PX 43/C", range = "850..3000", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 850, mb_end = 3000, dac_max = 4095 });
            // PX 44 has only one range set. Its ids end in 04, not 01, and its range matches the
            // fourth PX 40 and PX 43 set (850..3000).
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102c04, pdinlen = 10, series = ESeries.PXA, name = "PX 44", range = "850..3000", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 850, mb_end = 3000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x112c04, pdinlen = 10, series = ESeries.PXA, name = "PX 44/L", range = "850..3000", type = EPType.Q, variant = EVariant.LASER, mb_start = 850, mb_end = 3000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x122c04, pdinlen = 10, series = ESeries.PXA, name = "PX 44/C", range = "850..3000", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 850, mb_end = 3000, dac_max = 4095 });
            // PX 45 holds the highest mb_end in the whole table, 3200, with a span of 3200 - 900 =
            // 2300.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102d01, pdinlen = 10, series = ESeries.PXA, name = "PX 45", range = "900..3200", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 900, mb_end = 3200, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x112d01, pdinlen = 10, series = ESeries.PXA, name = "PX 45/L", range = "900..3200", type = EPType.Q, variant = EVariant.LASER, mb_start = 900, mb_end = 3200, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x122d01, pdinlen = 10, series = ESeries.PXA, name = "PX 45/C", range = "900..3200", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 900, mb_end = 3200, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102f01, pdinlen = 10, series = ESeries.PXA, name = "PX 47", range = "700..1700", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 700, mb_end = 1700, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x112f01, pdinlen = 10, series = ESeries.PXA, name = "PX 47/L", range = "700..1700", type = EPType.Q, variant = EVariant.LASER, mb_start = 700, mb_end = 1700, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x122f01, pdinlen = 10, series = ESeries.PXA, name = "PX 47/C", range = "700..1700", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 700, mb_end = 1700, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x103201, pdinlen = 10, series = ESeries.PXA, name = "PX 50", range = "500..1400", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 500, mb_end = 1400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x113201, pdinlen = 10, series = ESeries.PXA, name = "PX 50/L", range = "500..1400", type = EPType.Q, variant = EVariant.LASER, mb_start = 500, mb_end = 1400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x123201, pdinlen = 10, series = ESeries.PXA, name = "PX 50/C", range = "500..1400", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 500, mb_end = 1400, dac_max = 4095 });
            // PX 60 comes in two ranges. This first one, 300..800, is the narrowest Q span in the
            // PXA block: 800 - 300 = 500.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x103c01, pdinlen = 10, series = ESeries.PXA, name = "PX 60", range = "300..800", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 300, mb_end = 800, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x113c01, pdinlen = 10, series = ESeries.PXA, name = "PX 60/L", range = "300..800", type = EPType.Q, variant = EVariant.LASER, mb_start = 300, mb_end = 800, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x123c01, pdinlen = 10, series = ESeries.PXA, name = "PX 60/C", range = "300..800", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 300, mb_end = 800, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x103c02, pdinlen = 10, series = ESeries.PXA, name = "PX 60", range = "400..1000", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 400, mb_end = 1000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x113c02, pdinlen = 10, series = ESeries.PXA, name = "PX 60/L", range = "400..1000", type = EPType.Q, variant = EVariant.LASER, mb_start = 400, mb_end = 1000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x123c02, pdinlen = 10, series = ESeries.PXA, name = "PX 60/C", range = "400..1000", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 400, mb_end = 1000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x104001, pdinlen = 10, series = ESeries.PXA, name = "PX 64", range = "500..1400", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 500, mb_end = 1400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x114001, pdinlen = 10, series = ESeries.PXA, name = "PX 64/L", range = "500..1400", type = EPType.Q, variant = EVariant.LASER, mb_start = 500, mb_end = 1400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x124001, pdinlen = 10, series = ESeries.PXA, name = "PX 64/C", range = "500..1400", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 500, mb_end = 1400, dac_max = 4095 });
            // PX 80 triple at 750..2400, which is followed by a single PX 81 row with variant
            // LASER and no "/L" in its name.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x105001, pdinlen = 10, series = ESeries.PXA, name = "PX 80", range = "750..2400", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 750, mb_end = 2400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x115001, pdinlen = 10, series = ESeries.PXA, name = "PX 80/L", range = "750..2400", type = EPType.Q, variant = EVariant.LASER, mb_start = 750, mb_end = 2400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x125001, pdinlen = 10, series = ESeries.PXA, name = "PX 80/C", range = "750..2400", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 750, mb_end = 2400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x105101, pdinlen = 10, series = ESeries.PXA, name = "PX 81", range = "800..2400", type = EPType.Q, variant = EVariant.LASER, mb_start = 800, mb_end = 2400, dac_max = 4095 });
            // PX 83 has two range sets, 650..1700 and 750..2400, with ids ending 01 and 02, in the
            // same NORMAL, LASER and CAMERA triples as the other models.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x105301, pdinlen = 10, series = ESeries.PXA, name = "PX 83", range = "650..1700", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 650, mb_end = 1700, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x115301, pdinlen = 10, series = ESeries.PXA, name = "PX 83/L", range = "650..1700", type = EPType.Q, variant = EVariant.LASER, mb_start = 650, mb_end = 1700, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x125301, pdinlen = 10, series = ESeries.PXA, name = "PX 83/C", range = "650..1700", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 650, mb_end = 1700, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x105302, pdinlen = 10, series = ESeries.PXA, name = "PX 83", range = "750..2400", type = EPType.Q, variant = EVariant.NORMAL, mb_start = 750, mb_end = 2400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x115302, pdinlen = 10, series = ESeries.PXA, name = "PX 83/L", range = "750..2400", type = EPType.Q, variant = EVariant.LASER, mb_start = 750, mb_end = 2400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x125302, pdinlen = 10, series = ESeries.PXA, name = "PX 83/C", range = "750..2400", type = EPType.Q, variant = EVariant.CAMERA, mb_start = 750, mb_end = 2400, dac_max = 4095 });
            // The last three entries are all named "PX 41" with variant LASER and no "/L" in the
            // name. They differ in id ending (01, 02, 03) and range (800..2400, 900..3000 and
            // 700..1800), so a search by name returns whichever of them comes first.
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102901, pdinlen = 10, series = ESeries.PXA, name = "PX 41", range = "800..2400", type = EPType.Q, variant = EVariant.LASER, mb_start = 800, mb_end = 2400, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102902, pdinlen = 10, series = ESeries.PXA, name = "PX 41", range = "900..3000", type = EPType.Q, variant = EVariant.LASER, mb_start = 900, mb_end = 3000, dac_max = 4095 });
            _GarvizaDeviceList.Add(new TPyrometerType      { id = 0x102903, pdinlen = 10, series = ESeries.PXA, name = "PX 41", range = "700..1800", type = EPType.Q, variant = EVariant.LASER, mb_start = 700, mb_end = 1800, dac_max = 4095 });

            #endregion GARVIZA_DEVICELIST
        }

        #endregion CONSTRUCTORS

        // get TPyrometerType-list from device dependent on vendorid
        public List<TPyrometerType> get_devlist(int vendorid)
        {
            // The test is an exact match on the integer 832. Only that value selects the filled
            // list. Every other value, including 0 and negative numbers, falls through to the
            // empty list. The returned reference is the field itself, so changes a caller makes
            // show up for later callers.
            if (vendorid == 832)    // Garviza
                return _GarvizaDeviceList;

            // Every vendor id except 832 gets this empty list, never null. An unknown vendor
            // therefore shows up to callers as zero entries, not as an error.
            return _DummyDeviceList;

        }
    }
}
