/*
 * Describes one radio hop (frequency, sync word, transmit and receive flags, position index) and
 * builds 50-hop tables of them in three ways: a fixed list for the USA region, a random table
 * drawn with System.Random, and a repeatable table derived from a hex device ID. The device-ID
 * path calls generateTables, which steps a linear congruential generator from the seed and hashes
 * each value into a frequency index and a sync-word index. Those indices go into the static
 * hop_table and sync_word_table, and GenerateDeviceIDHopTable then maps them to Hz and to the even
 * or odd sync-word pool. The tables and the hit and bin counters are static, so every call shares
 * and overwrites them. HopTableFile wraps a list of hops with a version and an identifier for JSON
 * files.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.ComponentModel;

namespace SkyLinkApp
{
    public class HopElement : INotifyPropertyChanged
    {
        /// <summary>
        /// NUM_HOPS equals NUM_BINS * BIN_MAX (5 * 10), and NUM_FREQ equals NUM_BINS * BIN_WIDTH (5
        /// * 20), so the 50 unique picks in generateTables fill all five bins to exactly ten
        /// entries each within the 100 frequencies.
        /// </summary>
        public const int NUM_HOPS = 50;
        public const int NUM_FREQ = 100;
        /// <summary>
        /// Matches the length of sync_word_pool_even and sync_word_pool_odd (33 each), so hashed
        /// sync-word indices 0..32 stay inside both pools.
        /// </summary>
        public const int NUM_SYNC_WORD = 33;
        public const int NUM_BINS = 5;
        public const int BIN_WIDTH = 20;
        public const int BIN_MAX = 10;

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public int index { get; set; }
        public bool txEn { get; set; }
        public bool rxEn { get; set; }

        /// <summary>
        /// In GenerateRandomHopTable this briefly holds a 0-based 250 kHz step index rather than
        /// Hz, until its final conversion loop.
        /// </summary>
        [TypeConverter(typeof(MhzStringTypeConverter))]
        public ulong Frequency_Hz { get; set; }

        [TypeConverter(typeof(HexStringTypeConverter))]
        [JsonConverter(typeof(HexStringJsonConverter))]
        public uint Syncword { get; set; }

        /// <summary>
        /// Indexed by sync_word_table[i].index for even hop positions, while odd positions use
        /// sync_word_pool_odd, so both arrays must keep NUM_SYNC_WORD entries.
        /// </summary>
        public static uint[] sync_word_pool_even = new uint[] {
                2087625004u, 2090359438u, 16186274u, 90051633u, 235916055u, 413955419u, 904595907u, 1868951795u,
                1517814418u, 809756240u, 1681141717u, 1289469150u, 486841032u, 1052432101u, 2043039423u, 2000649738u,
                1791827808u, 1361698228u, 652236828u, 1232294733u, 374687214u, 672753833u, 1417753127u, 766609210u,
                1607527681u, 991050102u, 1922535833u, 1637662790u, 1200251896u, 195503236u, 335391357u, 591968143u,
                1109560427u
            };

        public static uint[] sync_word_pool_odd = new uint[] {
                2098376934u, 2110089316u, 14145666u, 110649391u, 168235381u, 322565057u, 558118569u, 1170193529u,
                206088664u, 531006107u, 947573789u, 2009233681u, 1756570376u, 1448187706u, 731184990u, 1344155543u,
                655068676u, 1226886435u, 360074092u, 769345523u, 1551982285u, 1043688624u, 2069694539u, 1905115580u,
                1680626258u, 1332704654u, 434715190u, 887465287u, 1862048677u, 1523508832u, 850009578u, 1650715391u,
                1139803348u
        };

        /// <summary>
        /// 82 candidates from which GenerateRandomHopTable picks uniformly, with repeats allowed
        /// across hops.
        /// </summary>
        public static uint[] SyncWords = new uint[] {
2214045741u, 2051302611u, 1059868330u, 1900575433u, 402628129u, 915457922u, 3160250971u, 4001317611u,
620092920u, 2054649063u, 1030782100u, 3699682709u, 510324791u, 1383797204u, 1660234666u, 4231249839u,
1079390937u, 265903511u, 2387267753u, 2818515146u, 1285004735u, 3091051966u, 207430704u, 2680843709u,
1343501278u, 4051211693u, 205323001u, 4042395849u, 4107929307u, 3209588659u, 2651378094u, 1499392240u,
3230699451u, 2089692046u, 2154374784u, 150489575u, 2100119892u, 3498066113u, 3069371931u, 2153395892u,
1118739484u, 3664184822u, 2608199648u, 344831360u, 3209992377u, 3073399432u, 902954135u, 601147784u,
3788910886u, 1606238355u, 3697805465u, 2544807820u, 3272474902u, 238159546u, 3766682106u, 2873003948u,
1557503160u, 1184660868u, 4056350300u, 2644856759u, 1488303069u, 237564336u, 1596996438u, 2521167009u,
62680714u, 4022206200u, 2283213627u, 767493846u, 4053020705u, 2703001769u, 3503460028u, 2184176564u,
2365212571u, 2208655056u, 129867558u, 3358658488u, 4009989513u, 3027329437u, 1085970389u, 2253376721u,
3617674417u, 1586081414u
        };


/// <summary>
/// Per-frequency use counts for the hop search in generateTables; it starts zeroed and
/// generateTables clears it again after that search, so the next call begins clean.
/// </summary>
public static byte[] hop_index_hit = new byte[NUM_FREQ];
/// <summary>
/// Entries per 20-index frequency bin, reset at the start of each generateTables call.
/// </summary>
public static byte[] bin = new byte[NUM_BINS];

/// <summary>
/// Maps a frequency index to Hz in 250 kHz steps above offset, e.g. index 7 gives offset +
/// 1,750,000; indices 0..99 from generateTables reach at most offset + 24,750,000.
/// </summary>
public static ulong getFrequency(ulong offset, byte index)
{
    return (offset + (ulong)(250000 * index));
}

/// <summary>
/// Pairs a generator value with the index hashed from it.
/// </summary>
public class tuple
{
    public ulong rn;
    public byte index;
}

/// <summary>
/// Filled by generateTables and null until its first call; each call replaces every entry.
/// </summary>
public static tuple[] hop_table = new tuple[NUM_HOPS];
public static tuple[] sync_word_table = new tuple[NUM_HOPS];

/// <summary>
/// One linear congruential step, (a * prev + c) mod m. Results stay below m, so from the second
/// step on a * prev fits in 64 bits; on the first step the seed can be any ulong, and the product
/// wraps modulo 2^64 before the mod.
/// </summary>
private static ulong getNextPrn(ulong prevPrn)
{
    ulong a = 1103515245;
    ulong c = 12345;
    ulong m = 2147483647;

    return ((a * prevPrn + c) % m);
}

/// <summary>
/// Adds the four low-order bytes and reduces by size, e.g. prn 0x01020304 gives 1+2+3+4 = 10, which
/// is 10 for both size 100 and size 33; bits above the low 32 are ignored.
/// </summary>
public static byte getHash(ulong prn, byte size)
{
    ulong res;
    res = ((prn & (0xFFUL << 24)) >> 24) + ((prn & (0xFFUL << 16)) >> 16) + ((prn & (0xFFUL << 8)) >> 8) + (prn & 0xFF);
    return (byte)(res % size);
}

/// <summary>
/// Output goes only to the static hop_table and sync_word_table, and one generator stream runs
/// through both loops, so with the counters cleared the same seed reproduces both tables.
/// </summary>
public static void generateTables(ulong seed)
{
    ulong s = seed;
    ulong prn = 0;
    byte idx = 0;

    for (int i = 0; i < bin.Length; i++)
    {
        bin[i] = 0;
    }

    // Draws values until one hashes to an index not yet used whose bin (idx / 20, so index 47 is
    // bin 2) holds fewer than 10 entries. Rejected values still advance s, so the picks depend
    // only on the seed.
    for (uint i = 0; i < NUM_HOPS; i++)
    {
        do
        {
            prn = getNextPrn(s);

            s = prn;

            idx = getHash(prn, NUM_FREQ);
            if (hop_index_hit[idx] != 0 || bin[idx / BIN_WIDTH] >= (BIN_MAX))
            {
                // non-unique or bin is full
                continue;
            }

            bin[idx / BIN_WIDTH]++; // increment number of entries in this bin
            break;
        } while (true);

        hop_table[i] = new tuple();
        hop_table[i].rn = prn;
        hop_table[i].index = idx;
        hop_index_hit[idx]++;
    }

    // Cleared here so the next call starts with no indices marked as used.
    for (int j = 0; j < hop_index_hit.Length; j++)
    {
        hop_index_hit[j] = 0;
    }

    // Sync-word indices continue the same stream and may repeat; each lies in 0..32.
    for (uint i = 0; i < NUM_HOPS; i++)
    {
        prn = getNextPrn(s);
        s = prn;
        idx = getHash(prn, NUM_SYNC_WORD);

        sync_word_table[i] = new tuple();
        sync_word_table[i].rn = prn;
        sync_word_table[i].index = idx;
    }
}
public HopElement()
{
}

/// <summary>
/// Transmit and receive default to on and index to 0, which the fixed and random tables use;
/// GenerateDeviceIDHopTable uses the parameterless constructor, so both flags stay false there.
/// </summary>
public HopElement(ulong f, uint sW, bool tx = true, bool rx = true, int i = 0)
{
    Frequency_Hz = f;
    Syncword = sW;
    txEn = tx;
    rxEn = rx;
    index = i;
}

public enum RegionList : byte
{
    USA = 0,
    Australia,
    Canada
}

/// <summary>
/// Only RegionList.USA gets entries (50 fixed frequency and sync-word pairs); any other region
/// returns an empty list.
/// </summary>
public static void GenerateDefaultHopTable(out List<HopElement> hopTable, RegionList region)
{
    // new ArrayList for this hop table
    hopTable = new List<HopElement>();

    if (region == RegionList.USA)
    {
        hopTable.Add(new HopElement(924000000, 3027329437u));
        hopTable.Add(new HopElement(909250000, 2365212571u));
        hopTable.Add(new HopElement(905750000, 238159546u));
        hopTable.Add(new HopElement(903750000, 4022206200u));
        hopTable.Add(new HopElement(919750000, 3788910886u));
        hopTable.Add(new HopElement(908000000, 2608199648u));
        hopTable.Add(new HopElement(911500000, 3209992377u));
        hopTable.Add(new HopElement(917500000, 1343501278u));
        hopTable.Add(new HopElement(902500000, 510324791u));
        hopTable.Add(new HopElement(906000000, 1557503160u));

        hopTable.Add(new HopElement(920750000, 3027329437u));
        hopTable.Add(new HopElement(918500000, 2873003948u));
        hopTable.Add(new HopElement(921250000, 402628129u));
        hopTable.Add(new HopElement(923500000, 1488303069u));
        hopTable.Add(new HopElement(903000000, 3766682106u));

        hopTable.Add(new HopElement(907250000, 2644856759u));
        hopTable.Add(new HopElement(910500000, 1606238355u));
        hopTable.Add(new HopElement(912750000, 4051211693u));
        hopTable.Add(new HopElement(925750000, 3503460028u));
        hopTable.Add(new HopElement(916000000, 3664184822u));
        hopTable.Add(new HopElement(903250000, 2184176564u));

        hopTable.Add(new HopElement(919000000, 2365212571u));
        hopTable.Add(new HopElement(926500000, 1660234666u));
        hopTable.Add(new HopElement(906500000, 2365212571u));
        hopTable.Add(new HopElement(920250000, 2051302611u));
        hopTable.Add(new HopElement(908500000, 3091051966u));
        hopTable.Add(new HopElement(923750000, 3697805465u));
        hopTable.Add(new HopElement(925500000, 2818515146u));
        hopTable.Add(new HopElement(908250000, 3358658488u));
        hopTable.Add(new HopElement(915750000, 1285004735u));
        hopTable.Add(new HopElement(921500000, 207430704u));
        hopTable.Add(new HopElement(917750000, 2089692046u));
        hopTable.Add(new HopElement(904250000, 1499392240u));
        hopTable.Add(new HopElement(924250000, 2680843709u));
        hopTable.Add(new HopElement(923250000, 3069371931u));
        hopTable.Add(new HopElement(926000000, 1079390937u));
        hopTable.Add(new HopElement(909000000, 2100119892u));
        hopTable.Add(new HopElement(916250000, 3209588659u));
        hopTable.Add(new HopElement(905500000, 2873003948u));
        hopTable.Add(new HopElement(915000000, 2054649063u));
        hopTable.Add(new HopElement(927000000, 2680843709u));
        hopTable.Add(new HopElement(914500000, 2283213627u));
        hopTable.Add(new HopElement(909750000, 402628129u));
        hopTable.Add(new HopElement(911000000, 265903511u));
        hopTable.Add(new HopElement(906250000, 1079390937u));
        hopTable.Add(new HopElement(918000000, 150489575u));
        hopTable.Add(new HopElement(916750000, 3697805465u));
        hopTable.Add(new HopElement(914250000, 3697805465u));
        hopTable.Add(new HopElement(907000000, 3272474902u));
        hopTable.Add(new HopElement(904500000, 2644856759u));
    }
}

public static bool GenerateRandomHopTable(out List<HopElement> newHopTable, RegionList region)
{
    decimal lowerFrequencyLimit, upperFrequencyLimit;

    // Band edges are in MHz; values outside the enum fall back to the USA limits.
    switch (region)
    {
        case RegionList.Australia:
            lowerFrequencyLimit = 915.75M;
            upperFrequencyLimit = 927.25M;
            break;
        case RegionList.USA:
        case RegionList.Canada:
            lowerFrequencyLimit = 902.75M;
            upperFrequencyLimit = 927.25M;
            break;
        default:
            // same as USA!
            lowerFrequencyLimit = 902.75M;
            upperFrequencyLimit = 927.25M;
            break;
    }

    // Seeded from the millisecond part of the clock, so the seed is in 0..999.
    System.Random r = new System.Random(System.DateTime.Now.Millisecond);

    newHopTable = new List<HopElement>();
    System.DateTime start = System.DateTime.UtcNow;

    // maxBins is the number of frequency steps in the band
    int maxBins = (int)System.Math.Floor((upperFrequencyLimit - lowerFrequencyLimit) / 0.25M);

    // bins is the number of remaining unique frequencies
    int bins = maxBins;

    // number of collisions allowed per frequency
    int collidingThresholdIndex = 0;

    System.TimeSpan duration;

    List<HopElement> tmpSequence = new List<HopElement>();

    for (int i = 0; i < HopElement.NUM_HOPS; i++)
    {
        HopElement newHop = new HopElement();

        int collisionCounter = 0;
        do
        {
            newHop.Frequency_Hz = (uint)r.Next(0, maxBins + 1);
            newHop.Syncword = SyncWords[r.Next(SyncWords.Length)];
            // Measured from the start of the whole table, so the 5 s limit covers all 50 hops
            // together, not each hop.
            duration = System.DateTime.UtcNow - start;

            // Counts earlier hops already on this step; with a threshold of 0, a draw is accepted
            // only for an unused step.
            collisionCounter = tmpSequence.Count((HopElement b) => { return b.Frequency_Hz == newHop.Frequency_Hz; });

            if (collisionCounter <= collidingThresholdIndex && tmpSequence.Contains(newHop) == false)
            {
                // will force an exit
                break;
            }
        } while (duration.TotalSeconds < 5);

        // Once maxBins hops are placed, bins is 0 and the threshold becomes 1 if the band has
        // fewer steps than NUM_HOPS. For Australia, the 47th hop still takes the last unused step,
        // then hops 48 to 50 may reuse a step once. USA's 98 steps never reach this.
        if (bins > 0)
        {
            bins--; // bins are getting smaller
        }
        else
        {
            collidingThresholdIndex = maxBins < NUM_HOPS ? 1 : 0;
        }

        tmpSequence.Add(newHop);
        // If any hop's search hits the 5 s limit, the whole table is discarded and the method
        // returns false with an empty list.
        if (duration.TotalSeconds >= 5)
        {
            newHopTable.Clear();
            return false;
        }
    }

    foreach (HopElement item in tmpSequence)
    {
        // actual frequency is lowerFrequencyLimit + index * 250kHz
        decimal a = lowerFrequencyLimit * 1000000; // MHz -> Hz
        // Converts the step back to Hz, e.g. USA step 4 gives 902,750,000 + 4 * 250,000 =
        // 903,750,000 Hz.
        ulong f = (ulong)(a) + 250000 * item.Frequency_Hz;

        newHopTable.Add(new HopElement(f, item.Syncword, true, true, 0));
    }

    return true;
}

/// <summary>
/// Returns false with an empty list when the ID is not valid hex or parses to zero; otherwise the
/// same ID and offset give the same 50 hops on each call.
/// </summary>
public static bool GenerateDeviceIDHopTable(out List<HopElement> newHopTable, string hex_deviceID, RegionList region, ulong offset)
{
    newHopTable = new List<HopElement>();

    // use the device ID as the 'seed' for the PRNG.
    ulong seed = 0;

     try { seed = System.Convert.ToUInt64(hex_deviceID, 16); }
     catch { return false; }

    if (seed != 0)
    {
        generateTables(seed);
    }
    else
    {
        return false;
    }

    // create hop/syncword pairs
    for (int i = 0; i < HopElement.NUM_HOPS; i++)
    {
        HopElement h = new HopElement();

        // Hop indices are unique within 0..99, so the frequencies are distinct steps from offset
        // up to offset + 24.75 MHz.
        h.Frequency_Hz = getFrequency(offset, hop_table[i].index);

        // Even positions draw from the even pool and odd positions from the odd pool, both 33 long
        // to match the 0..32 indices.
        if (i % 2 == 0)
            h.Syncword = sync_word_pool_even[sync_word_table[i].index];
        else
            h.Syncword = sync_word_pool_odd[sync_word_table[i].index];

        newHopTable.Add(h);
    }

    return true;
}
}

/// <summary>
/// Version always reports RequiredVersion, so a saved file carries 1; Entries is mandatory under
/// Json.NET's Required.Always, while Uuid is optional.
/// </summary>
public class HopTableFile
{
    [JsonIgnore]
    public static int RequiredVersion { get { return 1; } }

    [JsonProperty(Required = Required.Always)]
    public int Version { get { return RequiredVersion; } }

    [JsonProperty(Required = Required.Always)]
    public IList<HopElement> Entries { get; set; }

    public System.Guid Uuid { get; set; }
}
}
