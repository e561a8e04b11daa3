/*
 * Serves a fixed set of 352 text values, decoded on demand from one shared UTF-8 byte buffer. Each
 * public GetTextN accessor checks its own slot in CachedStrings. On a miss it passes its slot
 * number and a hard-coded byte offset and byte length to DecodeAndCache, which decodes that slice
 * of EncodedData, stores the text in the slot and returns it. Both static arrays are shared by
 * every accessor and must be assigned before the first call. In the sequence shown, the byte
 * ranges follow one another with no gaps or overlaps and cover bytes 0 through 13941.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Resources
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal partial class StringTable
	{
		/// <summary>
		/// The UTF-8 source for every accessor, addressed by absolute byte offsets. Nothing shown
		/// assigns it, so it must be set before any GetTextN misses its cache; if it is still null,
		/// Encoding.GetString throws ArgumentNullException. The highest range read is offset 13916
		/// plus 26 bytes, so the buffer needs at least 13942 bytes, or the last accessors throw
		/// ArgumentOutOfRangeException. Changing any byte inside a range changes the text for that
		/// accessor only, but inserting or removing bytes shifts every later range.
		/// </summary>
		internal static byte[] EncodedData;

		/// <summary>
		/// Per-accessor cache indexed by the same number as the GetTextN method name. A null slot
		/// means the text has not been decoded yet, and any non-null value is returned as is. The
		/// highest index used is 351, so the array needs at least 352 elements, or GetText351
		/// throws IndexOutOfRangeException. Nothing shown allocates it, so it must exist before the
		/// first accessor runs, because the null check dereferences it first. Writing a string into
		/// a slot ahead of time overrides what the bytes would decode to.
		/// </summary>
		internal static string[] CachedStrings;

		/// <summary>
		/// Cache-miss path shared by every accessor: decodes one byte range and records the result
		/// under the given slot. Its three arguments are independent, and none of them is checked
		/// against the others. A caller that pairs a slot with the wrong range caches the wrong
		/// text, and that text is then returned for the rest of the run. There is no lock. If two
		/// threads miss the same slot together, both decode and both write. The strings they write
		/// have equal content but may be separate instances, and the later write is the one kept.
		/// </summary>
		private static string DecodeAndCache(int index, int offset, int length)
		{
			// Here length counts bytes, not characters. A range holding multi-byte UTF-8 sequences
			// yields a string shorter than length; for example, 4 bytes can become anywhere from
			// one to four characters. Encoding.UTF8 replaces malformed or cut-off sequences with
			// U+FFFD instead of throwing, so a range that starts or ends inside a multi-byte
			// character still decodes, though with replacement characters at the break.
			string text = Encoding.UTF8.GetString(StringTable.EncodedData, offset, length);
			// The store has to come before the return. This way, later calls to the same accessor
			// find the slot non-null and skip the decode. If this line is removed, every call
			// decodes again, and the results stay equal in content but are no longer the same
			// cached instance.
			StringTable.CachedStrings[index] = text;
			// Returns the exact string just stored, so the first call and later cached calls hand
			// back the same instance, as long as no other thread overwrote the slot in between.
			return text;
		}

		/// <summary>
		/// First entry of the table; its range starts the buffer at offset 0.
		/// </summary>
		public static string GetText0()
		{
			// The ?? operator goes to DecodeAndCache only when slot 0 is null, so the buffer is
			// read on the first call alone. Bytes 0 to 10 (11 bytes) are decoded, and the next
			// entry begins at offset 11.
			return StringTable.CachedStrings[0] ?? StringTable.DecodeAndCache(0, 0, 11);
		}

		public static string GetText1()
		{
			// Worked example of the layout: GetText0 ends at 0 + 11 = 11, so this range starts at
			// 11. It takes 17 bytes (11 to 27), and GetText2 therefore starts at 28.
			return StringTable.CachedStrings[1] ?? StringTable.DecodeAndCache(1, 11, 17);
		}

		public static string GetText2()
		{
			return StringTable.CachedStrings[2] ?? StringTable.DecodeAndCache(2, 28, 15);
		}

		public static string GetText3()
		{
			// Short range of 4 bytes, offsets 43 to 46. Depending on the bytes, it decodes to
			// between one and four characters; 43 + 4 = 47 is where GetText4 begins.
			return StringTable.CachedStrings[3] ?? StringTable.DecodeAndCache(3, 43, 4);
		}

		public static string GetText4()
		{
			return StringTable.CachedStrings[4] ?? StringTable.DecodeAndCache(4, 47, 12);
		}

		public static string GetText5()
		{
			return StringTable.CachedStrings[5] ?? StringTable.DecodeAndCache(5, 59, 14);
		}

		public static string GetText6()
		{
			return StringTable.CachedStrings[6] ?? StringTable.DecodeAndCache(6, 73, 17);
		}

		public static string GetText7()
		{
			return StringTable.CachedStrings[7] ?? StringTable.DecodeAndCache(7, 90, 15);
		}

		public static string GetText8()
		{
			return StringTable.CachedStrings[8] ?? StringTable.DecodeAndCache(8, 105, 6);
		}

		public static string GetText9()
		{
			return StringTable.CachedStrings[9] ?? StringTable.DecodeAndCache(9, 111, 10);
		}

		public static string GetText10()
		{
			return StringTable.CachedStrings[10] ?? StringTable.DecodeAndCache(10, 121, 10);
		}

		public static string GetText11()
		{
			return StringTable.CachedStrings[11] ?? StringTable.DecodeAndCache(11, 131, 11);
		}

		public static string GetText12()
		{
			return StringTable.CachedStrings[12] ?? StringTable.DecodeAndCache(12, 142, 8);
		}

		public static string GetText13()
		{
			return StringTable.CachedStrings[13] ?? StringTable.DecodeAndCache(13, 150, 8);
		}

		public static string GetText14()
		{
			return StringTable.CachedStrings[14] ?? StringTable.DecodeAndCache(14, 158, 10);
		}

		public static string GetText15()
		{
			return StringTable.CachedStrings[15] ?? StringTable.DecodeAndCache(15, 168, 11);
		}

		public static string GetText16()
		{
			return StringTable.CachedStrings[16] ?? StringTable.DecodeAndCache(16, 179, 27);
		}

		public static string GetText17()
		{
			return StringTable.CachedStrings[17] ?? StringTable.DecodeAndCache(17, 206, 37);
		}

		public static string GetText18()
		{
			return StringTable.CachedStrings[18] ?? StringTable.DecodeAndCache(18, 243, 33);
		}

		public static string GetText19()
		{
			// Range of 53 bytes from offset 276; 276 + 53 = 329, which is exactly the offset used
			// by GetText20, so the two ranges touch without overlapping.
			return StringTable.CachedStrings[19] ?? StringTable.DecodeAndCache(19, 276, 53);
		}

		public static string GetText20()
		{
			return StringTable.CachedStrings[20] ?? StringTable.DecodeAndCache(20, 329, 8);
		}

		public static string GetText21()
		{
			return StringTable.CachedStrings[21] ?? StringTable.DecodeAndCache(21, 337, 12);
		}

		public static string GetText22()
		{
			return StringTable.CachedStrings[22] ?? StringTable.DecodeAndCache(22, 349, 12);
		}

		public static string GetText23()
		{
			return StringTable.CachedStrings[23] ?? StringTable.DecodeAndCache(23, 361, 37);
		}

		public static string GetText24()
		{
			return StringTable.CachedStrings[24] ?? StringTable.DecodeAndCache(24, 398, 53);
		}

		public static string GetText25()
		{
			return StringTable.CachedStrings[25] ?? StringTable.DecodeAndCache(25, 451, 43);
		}

		public static string GetText26()
		{
			return StringTable.CachedStrings[26] ?? StringTable.DecodeAndCache(26, 494, 33);
		}

		public static string GetText27()
		{
			return StringTable.CachedStrings[27] ?? StringTable.DecodeAndCache(27, 527, 30);
		}

		public static string GetText28()
		{
			return StringTable.CachedStrings[28] ?? StringTable.DecodeAndCache(28, 557, 30);
		}

		public static string GetText29()
		{
			return StringTable.CachedStrings[29] ?? StringTable.DecodeAndCache(29, 587, 33);
		}

		public static string GetText30()
		{
			return StringTable.CachedStrings[30] ?? StringTable.DecodeAndCache(30, 620, 33);
		}

		public static string GetText31()
		{
			return StringTable.CachedStrings[31] ?? StringTable.DecodeAndCache(31, 653, 10);
		}

		public static string GetText32()
		{
			return StringTable.CachedStrings[32] ?? StringTable.DecodeAndCache(32, 663, 12);
		}

		public static string GetText33()
		{
			return StringTable.CachedStrings[33] ?? StringTable.DecodeAndCache(33, 675, 12);
		}

		public static string GetText34()
		{
			return StringTable.CachedStrings[34] ?? StringTable.DecodeAndCache(34, 687, 12);
		}

		public static string GetText35()
		{
			return StringTable.CachedStrings[35] ?? StringTable.DecodeAndCache(35, 699, 14);
		}

		public static string GetText36()
		{
			return StringTable.CachedStrings[36] ?? StringTable.DecodeAndCache(36, 713, 14);
		}

		public static string GetText37()
		{
			return StringTable.CachedStrings[37] ?? StringTable.DecodeAndCache(37, 727, 19);
		}

		public static string GetText38()
		{
			return StringTable.CachedStrings[38] ?? StringTable.DecodeAndCache(38, 746, 24);
		}

		public static string GetText39()
		{
			return StringTable.CachedStrings[39] ?? StringTable.DecodeAndCache(39, 770, 44);
		}

		public static string GetText40()
		{
			return StringTable.CachedStrings[40] ?? StringTable.DecodeAndCache(40, 814, 43);
		}

		public static string GetText41()
		{
			return StringTable.CachedStrings[41] ?? StringTable.DecodeAndCache(41, 857, 42);
		}

		public static string GetText42()
		{
			return StringTable.CachedStrings[42] ?? StringTable.DecodeAndCache(42, 899, 14);
		}

		public static string GetText43()
		{
			return StringTable.CachedStrings[43] ?? StringTable.DecodeAndCache(43, 913, 14);
		}

		public static string GetText44()
		{
			return StringTable.CachedStrings[44] ?? StringTable.DecodeAndCache(44, 927, 18);
		}

		public static string GetText45()
		{
			return StringTable.CachedStrings[45] ?? StringTable.DecodeAndCache(45, 945, 21);
		}

		public static string GetText46()
		{
			return StringTable.CachedStrings[46] ?? StringTable.DecodeAndCache(46, 966, 23);
		}

		public static string GetText47()
		{
			return StringTable.CachedStrings[47] ?? StringTable.DecodeAndCache(47, 989, 26);
		}

		public static string GetText48()
		{
			return StringTable.CachedStrings[48] ?? StringTable.DecodeAndCache(48, 1015, 34);
		}

		public static string GetText49()
		{
			return StringTable.CachedStrings[49] ?? StringTable.DecodeAndCache(49, 1049, 50);
		}

		public static string GetText50()
		{
			// Slot, method suffix and first DecodeAndCache argument all agree (50). Keeping these
			// three in step for each accessor is what stops one method from filling another
			// method's slot.
			return StringTable.CachedStrings[50] ?? StringTable.DecodeAndCache(50, 1099, 17);
		}

		public static string GetText51()
		{
			return StringTable.CachedStrings[51] ?? StringTable.DecodeAndCache(51, 1116, 29);
		}

		public static string GetText52()
		{
			return StringTable.CachedStrings[52] ?? StringTable.DecodeAndCache(52, 1145, 37);
		}

		public static string GetText53()
		{
			return StringTable.CachedStrings[53] ?? StringTable.DecodeAndCache(53, 1182, 57);
		}

		public static string GetText54()
		{
			return StringTable.CachedStrings[54] ?? StringTable.DecodeAndCache(54, 1239, 24);
		}

		public static string GetText55()
		{
			return StringTable.CachedStrings[55] ?? StringTable.DecodeAndCache(55, 1263, 44);
		}

		public static string GetText56()
		{
			return StringTable.CachedStrings[56] ?? StringTable.DecodeAndCache(56, 1307, 35);
		}

		public static string GetText57()
		{
			return StringTable.CachedStrings[57] ?? StringTable.DecodeAndCache(57, 1342, 25);
		}

		public static string GetText58()
		{
			return StringTable.CachedStrings[58] ?? StringTable.DecodeAndCache(58, 1367, 45);
		}

		public static string GetText59()
		{
			return StringTable.CachedStrings[59] ?? StringTable.DecodeAndCache(59, 1412, 51);
		}

		public static string GetText60()
		{
			return StringTable.CachedStrings[60] ?? StringTable.DecodeAndCache(60, 1463, 31);
		}

		public static string GetText61()
		{
			return StringTable.CachedStrings[61] ?? StringTable.DecodeAndCache(61, 1494, 7);
		}

		public static string GetText62()
		{
			return StringTable.CachedStrings[62] ?? StringTable.DecodeAndCache(62, 1501, 9);
		}

		public static string GetText63()
		{
			return StringTable.CachedStrings[63] ?? StringTable.DecodeAndCache(63, 1510, 9);
		}

		public static string GetText64()
		{
			return StringTable.CachedStrings[64] ?? StringTable.DecodeAndCache(64, 1519, 25);
		}

		public static string GetText65()
		{
			return StringTable.CachedStrings[65] ?? StringTable.DecodeAndCache(65, 1544, 45);
		}

		public static string GetText66()
		{
			return StringTable.CachedStrings[66] ?? StringTable.DecodeAndCache(66, 1589, 22);
		}

		public static string GetText67()
		{
			return StringTable.CachedStrings[67] ?? StringTable.DecodeAndCache(67, 1611, 42);
		}

		public static string GetText68()
		{
			return StringTable.CachedStrings[68] ?? StringTable.DecodeAndCache(68, 1653, 23);
		}

		public static string GetText69()
		{
			return StringTable.CachedStrings[69] ?? StringTable.DecodeAndCache(69, 1676, 43);
		}

		public static string GetText70()
		{
			return StringTable.CachedStrings[70] ?? StringTable.DecodeAndCache(70, 1719, 24);
		}

		public static string GetText71()
		{
			return StringTable.CachedStrings[71] ?? StringTable.DecodeAndCache(71, 1743, 44);
		}

		public static string GetText72()
		{
			return StringTable.CachedStrings[72] ?? StringTable.DecodeAndCache(72, 1787, 15);
		}

		public static string GetText73()
		{
			return StringTable.CachedStrings[73] ?? StringTable.DecodeAndCache(73, 1802, 8);
		}

		public static string GetText74()
		{
			return StringTable.CachedStrings[74] ?? StringTable.DecodeAndCache(74, 1810, 10);
		}

		public static string GetText75()
		{
			return StringTable.CachedStrings[75] ?? StringTable.DecodeAndCache(75, 1820, 10);
		}

		public static string GetText76()
		{
			return StringTable.CachedStrings[76] ?? StringTable.DecodeAndCache(76, 1830, 10);
		}

		public static string GetText77()
		{
			return StringTable.CachedStrings[77] ?? StringTable.DecodeAndCache(77, 1840, 30);
		}

		public static string GetText78()
		{
			return StringTable.CachedStrings[78] ?? StringTable.DecodeAndCache(78, 1870, 7);
		}

		public static string GetText79()
		{
			return StringTable.CachedStrings[79] ?? StringTable.DecodeAndCache(79, 1877, 63);
		}

		public static string GetText80()
		{
			// Ends at 1940 + 14 = 1954. The next two accessors both start at that same offset.
			return StringTable.CachedStrings[80] ?? StringTable.DecodeAndCache(80, 1940, 14);
		}

		public static string GetText81()
		{
			// A zero-length range at offset 1954. GetString with a count of 0 returns an empty
			// string, which is not null. It is therefore cached like any other result, and the
			// next call returns it without decoding. Offset 1954 does not need to hold any
			// particular byte for this entry.
			return StringTable.CachedStrings[81] ?? StringTable.DecodeAndCache(81, 1954, 0);
		}

		public static string GetText82()
		{
			// Starts at 1954, the same offset as GetText81. This does not overlap, because
			// GetText81 reads zero bytes. This entry covers 1954 to 1964.
			return StringTable.CachedStrings[82] ?? StringTable.DecodeAndCache(82, 1954, 11);
		}

		public static string GetText83()
		{
			return StringTable.CachedStrings[83] ?? StringTable.DecodeAndCache(83, 1965, 10);
		}

		public static string GetText84()
		{
			// Single-byte range at 1975. A byte below 0x80 decodes to one ASCII character. Any
			// higher byte cannot form a complete UTF-8 sequence alone, so it decodes to U+FFFD.
			return StringTable.CachedStrings[84] ?? StringTable.DecodeAndCache(84, 1975, 1);
		}

		public static string GetText85()
		{
			// Another single byte, at 1976, directly after GetText84. Each one-byte entry still
			// gets its own cache slot and is decoded separately.
			return StringTable.CachedStrings[85] ?? StringTable.DecodeAndCache(85, 1976, 1);
		}

		public static string GetText86()
		{
			return StringTable.CachedStrings[86] ?? StringTable.DecodeAndCache(86, 1977, 15);
		}

		public static string GetText87()
		{
			return StringTable.CachedStrings[87] ?? StringTable.DecodeAndCache(87, 1992, 10);
		}

		public static string GetText88()
		{
			// One byte at offset 2002; the following range starts at 2003.
			return StringTable.CachedStrings[88] ?? StringTable.DecodeAndCache(88, 2002, 1);
		}

		public static string GetText89()
		{
			return StringTable.CachedStrings[89] ?? StringTable.DecodeAndCache(89, 2003, 25);
		}

		public static string GetText90()
		{
			return StringTable.CachedStrings[90] ?? StringTable.DecodeAndCache(90, 2028, 10);
		}

		public static string GetText91()
		{
			return StringTable.CachedStrings[91] ?? StringTable.DecodeAndCache(91, 2038, 10);
		}

		public static string GetText92()
		{
			return StringTable.CachedStrings[92] ?? StringTable.DecodeAndCache(92, 2048, 15);
		}

		public static string GetText93()
		{
			return StringTable.CachedStrings[93] ?? StringTable.DecodeAndCache(93, 2063, 14);
		}

		public static string GetText94()
		{
			return StringTable.CachedStrings[94] ?? StringTable.DecodeAndCache(94, 2077, 21);
		}

		public static string GetText95()
		{
			return StringTable.CachedStrings[95] ?? StringTable.DecodeAndCache(95, 2098, 12);
		}

		public static string GetText96()
		{
			return StringTable.CachedStrings[96] ?? StringTable.DecodeAndCache(96, 2110, 10);
		}

		public static string GetText97()
		{
			return StringTable.CachedStrings[97] ?? StringTable.DecodeAndCache(97, 2120, 19);
		}

		public static string GetText98()
		{
			return StringTable.CachedStrings[98] ?? StringTable.DecodeAndCache(98, 2139, 13);
		}

		public static string GetText99()
		{
			return StringTable.CachedStrings[99] ?? StringTable.DecodeAndCache(99, 2152, 19);
		}

		public static string GetText100()
		{
			// Slot 100 is reached through a three-digit index, but it is handled exactly like the
			// others. It decodes 9 bytes from 2171 and ends at 2180, where GetText101 starts.
			return StringTable.CachedStrings[100] ?? StringTable.DecodeAndCache(100, 2171, 9);
		}

		public static string GetText101()
		{
			return StringTable.CachedStrings[101] ?? StringTable.DecodeAndCache(101, 2180, 22);
		}

		public static string GetText102()
		{
			return StringTable.CachedStrings[102] ?? StringTable.DecodeAndCache(102, 2202, 9);
		}

		public static string GetText103()
		{
			return StringTable.CachedStrings[103] ?? StringTable.DecodeAndCache(103, 2211, 19);
		}

		public static string GetText104()
		{
			return StringTable.CachedStrings[104] ?? StringTable.DecodeAndCache(104, 2230, 11);
		}

		public static string GetText105()
		{
			return StringTable.CachedStrings[105] ?? StringTable.DecodeAndCache(105, 2241, 22);
		}

		public static string GetText106()
		{
			return StringTable.CachedStrings[106] ?? StringTable.DecodeAndCache(106, 2263, 10);
		}

		public static string GetText107()
		{
			return StringTable.CachedStrings[107] ?? StringTable.DecodeAndCache(107, 2273, 19);
		}

		public static string GetText108()
		{
			return StringTable.CachedStrings[108] ?? StringTable.DecodeAndCache(108, 2292, 18);
		}

		public static string GetText109()
		{
			// One-byte entry at offset 2310, sitting between an 18-byte range and an 8-byte range.
			return StringTable.CachedStrings[109] ?? StringTable.DecodeAndCache(109, 2310, 1);
		}

		public static string GetText110()
		{
			return StringTable.CachedStrings[110] ?? StringTable.DecodeAndCache(110, 2311, 8);
		}

		public static string GetText111()
		{
			return StringTable.CachedStrings[111] ?? StringTable.DecodeAndCache(111, 2319, 14);
		}

		public static string GetText112()
		{
			return StringTable.CachedStrings[112] ?? StringTable.DecodeAndCache(112, 2333, 11);
		}

		public static string GetText113()
		{
			return StringTable.CachedStrings[113] ?? StringTable.DecodeAndCache(113, 2344, 17);
		}

		public static string GetText114()
		{
			return StringTable.CachedStrings[114] ?? StringTable.DecodeAndCache(114, 2361, 17);
		}

		public static string GetText115()
		{
			return StringTable.CachedStrings[115] ?? StringTable.DecodeAndCache(115, 2378, 18);
		}

		public static string GetText116()
		{
			return StringTable.CachedStrings[116] ?? StringTable.DecodeAndCache(116, 2396, 10);
		}

		public static string GetText117()
		{
			return StringTable.CachedStrings[117] ?? StringTable.DecodeAndCache(117, 2406, 19);
		}

		public static string GetText118()
		{
			// One-byte entry at offset 2425, followed directly by GetText119 at 2426.
			return StringTable.CachedStrings[118] ?? StringTable.DecodeAndCache(118, 2425, 1);
		}

		public static string GetText119()
		{
			return StringTable.CachedStrings[119] ?? StringTable.DecodeAndCache(119, 2426, 8);
		}

		public static string GetText120()
		{
			return StringTable.CachedStrings[120] ?? StringTable.DecodeAndCache(120, 2434, 7);
		}

		public static string GetText121()
		{
			return StringTable.CachedStrings[121] ?? StringTable.DecodeAndCache(121, 2441, 7);
		}

		public static string GetText122()
		{
			return StringTable.CachedStrings[122] ?? StringTable.DecodeAndCache(122, 2448, 9);
		}

		public static string GetText123()
		{
			return StringTable.CachedStrings[123] ?? StringTable.DecodeAndCache(123, 2457, 10);
		}

		public static string GetText124()
		{
			return StringTable.CachedStrings[124] ?? StringTable.DecodeAndCache(124, 2467, 10);
		}

		public static string GetText125()
		{
			return StringTable.CachedStrings[125] ?? StringTable.DecodeAndCache(125, 2477, 8);
		}

		public static string GetText126()
		{
			return StringTable.CachedStrings[126] ?? StringTable.DecodeAndCache(126, 2485, 7);
		}

		public static string GetText127()
		{
			return StringTable.CachedStrings[127] ?? StringTable.DecodeAndCache(127, 2492, 8);
		}

		public static string GetText128()
		{
			return StringTable.CachedStrings[128] ?? StringTable.DecodeAndCache(128, 2500, 15);
		}

		public static string GetText129()
		{
			return StringTable.CachedStrings[129] ?? StringTable.DecodeAndCache(129, 2515, 60);
		}

		public static string GetText130()
		{
			return StringTable.CachedStrings[130] ?? StringTable.DecodeAndCache(130, 2575, 56);
		}

		public static string GetText131()
		{
			return StringTable.CachedStrings[131] ?? StringTable.DecodeAndCache(131, 2631, 91);
		}

		public static string GetText132()
		{
			// First range of 100 bytes or more: 110 bytes from 2722 to 2831. Long ranges still
			// decode in one GetString call, and their cost is paid only on the first miss.
			return StringTable.CachedStrings[132] ?? StringTable.DecodeAndCache(132, 2722, 110);
		}

		public static string GetText133()
		{
			return StringTable.CachedStrings[133] ?? StringTable.DecodeAndCache(133, 2832, 82);
		}

		public static string GetText134()
		{
			return StringTable.CachedStrings[134] ?? StringTable.DecodeAndCache(134, 2914, 119);
		}

		public static string GetText135()
		{
			return StringTable.CachedStrings[135] ?? StringTable.DecodeAndCache(135, 3033, 76);
		}

		public static string GetText136()
		{
			return StringTable.CachedStrings[136] ?? StringTable.DecodeAndCache(136, 3109, 63);
		}

		public static string GetText137()
		{
			return StringTable.CachedStrings[137] ?? StringTable.DecodeAndCache(137, 3172, 45);
		}

		public static string GetText138()
		{
			return StringTable.CachedStrings[138] ?? StringTable.DecodeAndCache(138, 3217, 123);
		}

		public static string GetText139()
		{
			// The longest range in the table: 153 bytes from 3340 to 3492. The string it yields
			// has at most 153 characters, and fewer if the bytes contain multi-byte sequences.
			return StringTable.CachedStrings[139] ?? StringTable.DecodeAndCache(139, 3340, 153);
		}

		public static string GetText140()
		{
			return StringTable.CachedStrings[140] ?? StringTable.DecodeAndCache(140, 3493, 57);
		}

		public static string GetText141()
		{
			return StringTable.CachedStrings[141] ?? StringTable.DecodeAndCache(141, 3550, 122);
		}

		public static string GetText142()
		{
			return StringTable.CachedStrings[142] ?? StringTable.DecodeAndCache(142, 3672, 47);
		}

		public static string GetText143()
		{
			return StringTable.CachedStrings[143] ?? StringTable.DecodeAndCache(143, 3719, 65);
		}

		public static string GetText144()
		{
			return StringTable.CachedStrings[144] ?? StringTable.DecodeAndCache(144, 3784, 72);
		}

		public static string GetText145()
		{
			return StringTable.CachedStrings[145] ?? StringTable.DecodeAndCache(145, 3856, 57);
		}

		public static string GetText146()
		{
			return StringTable.CachedStrings[146] ?? StringTable.DecodeAndCache(146, 3913, 110);
		}

		public static string GetText147()
		{
			return StringTable.CachedStrings[147] ?? StringTable.DecodeAndCache(147, 4023, 66);
		}

		public static string GetText148()
		{
			return StringTable.CachedStrings[148] ?? StringTable.DecodeAndCache(148, 4089, 86);
		}

		public static string GetText149()
		{
			return StringTable.CachedStrings[149] ?? StringTable.DecodeAndCache(149, 4175, 125);
		}

		public static string GetText150()
		{
			return StringTable.CachedStrings[150] ?? StringTable.DecodeAndCache(150, 4300, 131);
		}

		public static string GetText151()
		{
			return StringTable.CachedStrings[151] ?? StringTable.DecodeAndCache(151, 4431, 62);
		}

		public static string GetText152()
		{
			return StringTable.CachedStrings[152] ?? StringTable.DecodeAndCache(152, 4493, 52);
		}

		public static string GetText153()
		{
			return StringTable.CachedStrings[153] ?? StringTable.DecodeAndCache(153, 4545, 42);
		}

		public static string GetText154()
		{
			return StringTable.CachedStrings[154] ?? StringTable.DecodeAndCache(154, 4587, 48);
		}

		public static string GetText155()
		{
			return StringTable.CachedStrings[155] ?? StringTable.DecodeAndCache(155, 4635, 77);
		}

		public static string GetText156()
		{
			return StringTable.CachedStrings[156] ?? StringTable.DecodeAndCache(156, 4712, 76);
		}

		public static string GetText157()
		{
			return StringTable.CachedStrings[157] ?? StringTable.DecodeAndCache(157, 4788, 74);
		}

		public static string GetText158()
		{
			return StringTable.CachedStrings[158] ?? StringTable.DecodeAndCache(158, 4862, 136);
		}

		public static string GetText159()
		{
			return StringTable.CachedStrings[159] ?? StringTable.DecodeAndCache(159, 4998, 48);
		}

		public static string GetText160()
		{
			return StringTable.CachedStrings[160] ?? StringTable.DecodeAndCache(160, 5046, 86);
		}

		public static string GetText161()
		{
			return StringTable.CachedStrings[161] ?? StringTable.DecodeAndCache(161, 5132, 75);
		}

		public static string GetText162()
		{
			return StringTable.CachedStrings[162] ?? StringTable.DecodeAndCache(162, 5207, 84);
		}

		public static string GetText163()
		{
			return StringTable.CachedStrings[163] ?? StringTable.DecodeAndCache(163, 5291, 100);
		}

		public static string GetText164()
		{
			return StringTable.CachedStrings[164] ?? StringTable.DecodeAndCache(164, 5391, 93);
		}

		public static string GetText165()
		{
			// 142 bytes from 5484, ending at 5626, which is where GetText166 starts.
			return StringTable.CachedStrings[165] ?? StringTable.DecodeAndCache(165, 5484, 142);
		}

		public static string GetText166()
		{
			return StringTable.CachedStrings[166] ?? StringTable.DecodeAndCache(166, 5626, 103);
		}

		public static string GetText167()
		{
			return StringTable.CachedStrings[167] ?? StringTable.DecodeAndCache(167, 5729, 77);
		}

		public static string GetText168()
		{
			return StringTable.CachedStrings[168] ?? StringTable.DecodeAndCache(168, 5806, 79);
		}

		public static string GetText169()
		{
			return StringTable.CachedStrings[169] ?? StringTable.DecodeAndCache(169, 5885, 60);
		}

		public static string GetText170()
		{
			return StringTable.CachedStrings[170] ?? StringTable.DecodeAndCache(170, 5945, 77);
		}

		public static string GetText171()
		{
			return StringTable.CachedStrings[171] ?? StringTable.DecodeAndCache(171, 6022, 66);
		}

		public static string GetText172()
		{
			return StringTable.CachedStrings[172] ?? StringTable.DecodeAndCache(172, 6088, 78);
		}

		public static string GetText173()
		{
			return StringTable.CachedStrings[173] ?? StringTable.DecodeAndCache(173, 6166, 89);
		}

		public static string GetText174()
		{
			return StringTable.CachedStrings[174] ?? StringTable.DecodeAndCache(174, 6255, 99);
		}

		public static string GetText175()
		{
			return StringTable.CachedStrings[175] ?? StringTable.DecodeAndCache(175, 6354, 83);
		}

		public static string GetText176()
		{
			return StringTable.CachedStrings[176] ?? StringTable.DecodeAndCache(176, 6437, 94);
		}

		public static string GetText177()
		{
			return StringTable.CachedStrings[177] ?? StringTable.DecodeAndCache(177, 6531, 55);
		}

		public static string GetText178()
		{
			return StringTable.CachedStrings[178] ?? StringTable.DecodeAndCache(178, 6586, 45);
		}

		public static string GetText179()
		{
			return StringTable.CachedStrings[179] ?? StringTable.DecodeAndCache(179, 6631, 65);
		}

		public static string GetText180()
		{
			return StringTable.CachedStrings[180] ?? StringTable.DecodeAndCache(180, 6696, 67);
		}

		public static string GetText181()
		{
			return StringTable.CachedStrings[181] ?? StringTable.DecodeAndCache(181, 6763, 60);
		}

		public static string GetText182()
		{
			return StringTable.CachedStrings[182] ?? StringTable.DecodeAndCache(182, 6823, 105);
		}

		public static string GetText183()
		{
			return StringTable.CachedStrings[183] ?? StringTable.DecodeAndCache(183, 6928, 59);
		}

		public static string GetText184()
		{
			return StringTable.CachedStrings[184] ?? StringTable.DecodeAndCache(184, 6987, 66);
		}

		public static string GetText185()
		{
			return StringTable.CachedStrings[185] ?? StringTable.DecodeAndCache(185, 7053, 53);
		}

		public static string GetText186()
		{
			return StringTable.CachedStrings[186] ?? StringTable.DecodeAndCache(186, 7106, 98);
		}

		public static string GetText187()
		{
			return StringTable.CachedStrings[187] ?? StringTable.DecodeAndCache(187, 7204, 106);
		}

		public static string GetText188()
		{
			return StringTable.CachedStrings[188] ?? StringTable.DecodeAndCache(188, 7310, 100);
		}

		public static string GetText189()
		{
			return StringTable.CachedStrings[189] ?? StringTable.DecodeAndCache(189, 7410, 60);
		}

		public static string GetText190()
		{
			return StringTable.CachedStrings[190] ?? StringTable.DecodeAndCache(190, 7470, 61);
		}

		public static string GetText191()
		{
			return StringTable.CachedStrings[191] ?? StringTable.DecodeAndCache(191, 7531, 56);
		}

		public static string GetText192()
		{
			return StringTable.CachedStrings[192] ?? StringTable.DecodeAndCache(192, 7587, 57);
		}

		public static string GetText193()
		{
			return StringTable.CachedStrings[193] ?? StringTable.DecodeAndCache(193, 7644, 66);
		}

		public static string GetText194()
		{
			return StringTable.CachedStrings[194] ?? StringTable.DecodeAndCache(194, 7710, 61);
		}

		public static string GetText195()
		{
			return StringTable.CachedStrings[195] ?? StringTable.DecodeAndCache(195, 7771, 115);
		}

		public static string GetText196()
		{
			return StringTable.CachedStrings[196] ?? StringTable.DecodeAndCache(196, 7886, 78);
		}

		public static string GetText197()
		{
			return StringTable.CachedStrings[197] ?? StringTable.DecodeAndCache(197, 7964, 127);
		}

		public static string GetText198()
		{
			return StringTable.CachedStrings[198] ?? StringTable.DecodeAndCache(198, 8091, 93);
		}

		public static string GetText199()
		{
			return StringTable.CachedStrings[199] ?? StringTable.DecodeAndCache(199, 8184, 57);
		}

		public static string GetText200()
		{
			// Worked example of a mid-table range: it starts at 8241, takes 99 bytes and ends at
			// 8340, which is where GetText201 picks up.
			return StringTable.CachedStrings[200] ?? StringTable.DecodeAndCache(200, 8241, 99);
		}

		public static string GetText201()
		{
			return StringTable.CachedStrings[201] ?? StringTable.DecodeAndCache(201, 8340, 107);
		}

		public static string GetText202()
		{
			return StringTable.CachedStrings[202] ?? StringTable.DecodeAndCache(202, 8447, 97);
		}

		public static string GetText203()
		{
			return StringTable.CachedStrings[203] ?? StringTable.DecodeAndCache(203, 8544, 120);
		}

		public static string GetText204()
		{
			return StringTable.CachedStrings[204] ?? StringTable.DecodeAndCache(204, 8664, 119);
		}

		public static string GetText205()
		{
			return StringTable.CachedStrings[205] ?? StringTable.DecodeAndCache(205, 8783, 55);
		}

		public static string GetText206()
		{
			return StringTable.CachedStrings[206] ?? StringTable.DecodeAndCache(206, 8838, 69);
		}

		public static string GetText207()
		{
			return StringTable.CachedStrings[207] ?? StringTable.DecodeAndCache(207, 8907, 59);
		}

		public static string GetText208()
		{
			return StringTable.CachedStrings[208] ?? StringTable.DecodeAndCache(208, 8966, 69);
		}

		public static string GetText209()
		{
			return StringTable.CachedStrings[209] ?? StringTable.DecodeAndCache(209, 9035, 61);
		}

		public static string GetText210()
		{
			return StringTable.CachedStrings[210] ?? StringTable.DecodeAndCache(210, 9096, 74);
		}

		public static string GetText211()
		{
			return StringTable.CachedStrings[211] ?? StringTable.DecodeAndCache(211, 9170, 64);
		}

		public static string GetText212()
		{
			return StringTable.CachedStrings[212] ?? StringTable.DecodeAndCache(212, 9234, 76);
		}

		public static string GetText213()
		{
			return StringTable.CachedStrings[213] ?? StringTable.DecodeAndCache(213, 9310, 69);
		}

		public static string GetText214()
		{
			return StringTable.CachedStrings[214] ?? StringTable.DecodeAndCache(214, 9379, 65);
		}

		public static string GetText215()
		{
			return StringTable.CachedStrings[215] ?? StringTable.DecodeAndCache(215, 9444, 73);
		}

		public static string GetText216()
		{
			return StringTable.CachedStrings[216] ?? StringTable.DecodeAndCache(216, 9517, 68);
		}

		public static string GetText217()
		{
			return StringTable.CachedStrings[217] ?? StringTable.DecodeAndCache(217, 9585, 97);
		}

		public static string GetText218()
		{
			return StringTable.CachedStrings[218] ?? StringTable.DecodeAndCache(218, 9682, 119);
		}

		public static string GetText219()
		{
			return StringTable.CachedStrings[219] ?? StringTable.DecodeAndCache(219, 9801, 44);
		}

		public static string GetText220()
		{
			return StringTable.CachedStrings[220] ?? StringTable.DecodeAndCache(220, 9845, 93);
		}

		public static string GetText221()
		{
			return StringTable.CachedStrings[221] ?? StringTable.DecodeAndCache(221, 9938, 92);
		}

		public static string GetText222()
		{
			return StringTable.CachedStrings[222] ?? StringTable.DecodeAndCache(222, 10030, 68);
		}

		public static string GetText223()
		{
			return StringTable.CachedStrings[223] ?? StringTable.DecodeAndCache(223, 10098, 70);
		}

		public static string GetText224()
		{
			return StringTable.CachedStrings[224] ?? StringTable.DecodeAndCache(224, 10168, 59);
		}

		public static string GetText225()
		{
			return StringTable.CachedStrings[225] ?? StringTable.DecodeAndCache(225, 10227, 52);
		}

		public static string GetText226()
		{
			return StringTable.CachedStrings[226] ?? StringTable.DecodeAndCache(226, 10279, 51);
		}

		public static string GetText227()
		{
			return StringTable.CachedStrings[227] ?? StringTable.DecodeAndCache(227, 10330, 75);
		}

		public static string GetText228()
		{
			return StringTable.CachedStrings[228] ?? StringTable.DecodeAndCache(228, 10405, 85);
		}

		public static string GetText229()
		{
			return StringTable.CachedStrings[229] ?? StringTable.DecodeAndCache(229, 10490, 71);
		}

		public static string GetText230()
		{
			return StringTable.CachedStrings[230] ?? StringTable.DecodeAndCache(230, 10561, 50);
		}

		public static string GetText231()
		{
			return StringTable.CachedStrings[231] ?? StringTable.DecodeAndCache(231, 10611, 73);
		}

		public static string GetText232()
		{
			return StringTable.CachedStrings[232] ?? StringTable.DecodeAndCache(232, 10684, 42);
		}

		public static string GetText233()
		{
			return StringTable.CachedStrings[233] ?? StringTable.DecodeAndCache(233, 10726, 51);
		}

		public static string GetText234()
		{
			return StringTable.CachedStrings[234] ?? StringTable.DecodeAndCache(234, 10777, 112);
		}

		public static string GetText235()
		{
			return StringTable.CachedStrings[235] ?? StringTable.DecodeAndCache(235, 10889, 78);
		}

		public static string GetText236()
		{
			return StringTable.CachedStrings[236] ?? StringTable.DecodeAndCache(236, 10967, 78);
		}

		public static string GetText237()
		{
			return StringTable.CachedStrings[237] ?? StringTable.DecodeAndCache(237, 11045, 76);
		}

		public static string GetText238()
		{
			return StringTable.CachedStrings[238] ?? StringTable.DecodeAndCache(238, 11121, 87);
		}

		public static string GetText239()
		{
			return StringTable.CachedStrings[239] ?? StringTable.DecodeAndCache(239, 11208, 49);
		}

		public static string GetText240()
		{
			return StringTable.CachedStrings[240] ?? StringTable.DecodeAndCache(240, 11257, 66);
		}

		public static string GetText241()
		{
			return StringTable.CachedStrings[241] ?? StringTable.DecodeAndCache(241, 11323, 72);
		}

		public static string GetText242()
		{
			return StringTable.CachedStrings[242] ?? StringTable.DecodeAndCache(242, 11395, 96);
		}

		public static string GetText243()
		{
			return StringTable.CachedStrings[243] ?? StringTable.DecodeAndCache(243, 11491, 90);
		}

		public static string GetText244()
		{
			return StringTable.CachedStrings[244] ?? StringTable.DecodeAndCache(244, 11581, 56);
		}

		public static string GetText245()
		{
			return StringTable.CachedStrings[245] ?? StringTable.DecodeAndCache(245, 11637, 76);
		}

		public static string GetText246()
		{
			return StringTable.CachedStrings[246] ?? StringTable.DecodeAndCache(246, 11713, 46);
		}

		public static string GetText247()
		{
			return StringTable.CachedStrings[247] ?? StringTable.DecodeAndCache(247, 11759, 87);
		}

		public static string GetText248()
		{
			return StringTable.CachedStrings[248] ?? StringTable.DecodeAndCache(248, 11846, 26);
		}

		public static string GetText249()
		{
			// One-byte entry at 11872, between two 26-byte ranges (GetText248 ends at 11872 and
			// GetText250 starts at 11873).
			return StringTable.CachedStrings[249] ?? StringTable.DecodeAndCache(249, 11872, 1);
		}

		public static string GetText250()
		{
			// 26 bytes from 11873, which is 11872 plus the 1 byte taken by GetText249.
			return StringTable.CachedStrings[250] ?? StringTable.DecodeAndCache(250, 11873, 26);
		}

		public static string GetText251()
		{
			return StringTable.CachedStrings[251] ?? StringTable.DecodeAndCache(251, 11899, 7);
		}

		public static string GetText252()
		{
			return StringTable.CachedStrings[252] ?? StringTable.DecodeAndCache(252, 11906, 50);
		}

		public static string GetText253()
		{
			return StringTable.CachedStrings[253] ?? StringTable.DecodeAndCache(253, 11956, 23);
		}

		public static string GetText254()
		{
			return StringTable.CachedStrings[254] ?? StringTable.DecodeAndCache(254, 11979, 17);
		}

		public static string GetText255()
		{
			return StringTable.CachedStrings[255] ?? StringTable.DecodeAndCache(255, 11996, 23);
		}

		public static string GetText256()
		{
			return StringTable.CachedStrings[256] ?? StringTable.DecodeAndCache(256, 12019, 23);
		}

		public static string GetText257()
		{
			return StringTable.CachedStrings[257] ?? StringTable.DecodeAndCache(257, 12042, 22);
		}

		public static string GetText258()
		{
			return StringTable.CachedStrings[258] ?? StringTable.DecodeAndCache(258, 12064, 36);
		}

		public static string GetText259()
		{
			return StringTable.CachedStrings[259] ?? StringTable.DecodeAndCache(259, 12100, 34);
		}

		public static string GetText260()
		{
			return StringTable.CachedStrings[260] ?? StringTable.DecodeAndCache(260, 12134, 25);
		}

		public static string GetText261()
		{
			return StringTable.CachedStrings[261] ?? StringTable.DecodeAndCache(261, 12159, 22);
		}

		public static string GetText262()
		{
			return StringTable.CachedStrings[262] ?? StringTable.DecodeAndCache(262, 12181, 23);
		}

		public static string GetText263()
		{
			return StringTable.CachedStrings[263] ?? StringTable.DecodeAndCache(263, 12204, 21);
		}

		public static string GetText264()
		{
			return StringTable.CachedStrings[264] ?? StringTable.DecodeAndCache(264, 12225, 23);
		}

		public static string GetText265()
		{
			return StringTable.CachedStrings[265] ?? StringTable.DecodeAndCache(265, 12248, 30);
		}

		public static string GetText266()
		{
			return StringTable.CachedStrings[266] ?? StringTable.DecodeAndCache(266, 12278, 12);
		}

		public static string GetText267()
		{
			return StringTable.CachedStrings[267] ?? StringTable.DecodeAndCache(267, 12290, 31);
		}

		public static string GetText268()
		{
			return StringTable.CachedStrings[268] ?? StringTable.DecodeAndCache(268, 12321, 34);
		}

		public static string GetText269()
		{
			return StringTable.CachedStrings[269] ?? StringTable.DecodeAndCache(269, 12355, 28);
		}

		public static string GetText270()
		{
			return StringTable.CachedStrings[270] ?? StringTable.DecodeAndCache(270, 12383, 16);
		}

		public static string GetText271()
		{
			return StringTable.CachedStrings[271] ?? StringTable.DecodeAndCache(271, 12399, 17);
		}

		public static string GetText272()
		{
			return StringTable.CachedStrings[272] ?? StringTable.DecodeAndCache(272, 12416, 48);
		}

		public static string GetText273()
		{
			return StringTable.CachedStrings[273] ?? StringTable.DecodeAndCache(273, 12464, 48);
		}

		public static string GetText274()
		{
			return StringTable.CachedStrings[274] ?? StringTable.DecodeAndCache(274, 12512, 8);
		}

		public static string GetText275()
		{
			// Two-byte range from 12520. It can decode to two single-byte characters or to one
			// two-byte character, so the resulting string has length 1 or 2.
			return StringTable.CachedStrings[275] ?? StringTable.DecodeAndCache(275, 12520, 2);
		}

		public static string GetText276()
		{
			return StringTable.CachedStrings[276] ?? StringTable.DecodeAndCache(276, 12522, 12);
		}

		public static string GetText277()
		{
			return StringTable.CachedStrings[277] ?? StringTable.DecodeAndCache(277, 12534, 6);
		}

		public static string GetText278()
		{
			return StringTable.CachedStrings[278] ?? StringTable.DecodeAndCache(278, 12540, 15);
		}

		public static string GetText279()
		{
			return StringTable.CachedStrings[279] ?? StringTable.DecodeAndCache(279, 12555, 9);
		}

		public static string GetText280()
		{
			return StringTable.CachedStrings[280] ?? StringTable.DecodeAndCache(280, 12564, 15);
		}

		public static string GetText281()
		{
			return StringTable.CachedStrings[281] ?? StringTable.DecodeAndCache(281, 12579, 17);
		}

		public static string GetText282()
		{
			return StringTable.CachedStrings[282] ?? StringTable.DecodeAndCache(282, 12596, 13);
		}

		public static string GetText283()
		{
			return StringTable.CachedStrings[283] ?? StringTable.DecodeAndCache(283, 12609, 11);
		}

		public static string GetText284()
		{
			return StringTable.CachedStrings[284] ?? StringTable.DecodeAndCache(284, 12620, 12);
		}

		public static string GetText285()
		{
			return StringTable.CachedStrings[285] ?? StringTable.DecodeAndCache(285, 12632, 5);
		}

		public static string GetText286()
		{
			return StringTable.CachedStrings[286] ?? StringTable.DecodeAndCache(286, 12637, 5);
		}

		public static string GetText287()
		{
			return StringTable.CachedStrings[287] ?? StringTable.DecodeAndCache(287, 12642, 7);
		}

		public static string GetText288()
		{
			return StringTable.CachedStrings[288] ?? StringTable.DecodeAndCache(288, 12649, 8);
		}

		public static string GetText289()
		{
			return StringTable.CachedStrings[289] ?? StringTable.DecodeAndCache(289, 12657, 20);
		}

		public static string GetText290()
		{
			return StringTable.CachedStrings[290] ?? StringTable.DecodeAndCache(290, 12677, 15);
		}

		public static string GetText291()
		{
			return StringTable.CachedStrings[291] ?? StringTable.DecodeAndCache(291, 12692, 4);
		}

		public static string GetText292()
		{
			return StringTable.CachedStrings[292] ?? StringTable.DecodeAndCache(292, 12696, 46);
		}

		public static string GetText293()
		{
			return StringTable.CachedStrings[293] ?? StringTable.DecodeAndCache(293, 12742, 8);
		}

		public static string GetText294()
		{
			return StringTable.CachedStrings[294] ?? StringTable.DecodeAndCache(294, 12750, 5);
		}

		public static string GetText295()
		{
			return StringTable.CachedStrings[295] ?? StringTable.DecodeAndCache(295, 12755, 22);
		}

		public static string GetText296()
		{
			return StringTable.CachedStrings[296] ?? StringTable.DecodeAndCache(296, 12777, 15);
		}

		public static string GetText297()
		{
			return StringTable.CachedStrings[297] ?? StringTable.DecodeAndCache(297, 12792, 20);
		}

		public static string GetText298()
		{
			// One-byte entry at 12812. Its neighbour GetText299 takes the very next byte.
			return StringTable.CachedStrings[298] ?? StringTable.DecodeAndCache(298, 12812, 1);
		}

		public static string GetText299()
		{
			// One-byte entry at 12813. Together with GetText298, two consecutive accessors each
			// decode one adjacent byte, and each caches its own result.
			return StringTable.CachedStrings[299] ?? StringTable.DecodeAndCache(299, 12813, 1);
		}

		public static string GetText300()
		{
			// Three bytes from 12814 to 12816. The result has between one and three characters; a
			// single three-byte character is one possibility.
			return StringTable.CachedStrings[300] ?? StringTable.DecodeAndCache(300, 12814, 3);
		}

		public static string GetText301()
		{
			return StringTable.CachedStrings[301] ?? StringTable.DecodeAndCache(301, 12817, 12);
		}

		public static string GetText302()
		{
			return StringTable.CachedStrings[302] ?? StringTable.DecodeAndCache(302, 12829, 16);
		}

		public static string GetText303()
		{
			return StringTable.CachedStrings[303] ?? StringTable.DecodeAndCache(303, 12845, 21);
		}

		public static string GetText304()
		{
			return StringTable.CachedStrings[304] ?? StringTable.DecodeAndCache(304, 12866, 69);
		}

		public static string GetText305()
		{
			return StringTable.CachedStrings[305] ?? StringTable.DecodeAndCache(305, 12935, 36);
		}

		public static string GetText306()
		{
			return StringTable.CachedStrings[306] ?? StringTable.DecodeAndCache(306, 12971, 13);
		}

		public static string GetText307()
		{
			return StringTable.CachedStrings[307] ?? StringTable.DecodeAndCache(307, 12984, 17);
		}

		public static string GetText308()
		{
			return StringTable.CachedStrings[308] ?? StringTable.DecodeAndCache(308, 13001, 22);
		}

		public static string GetText309()
		{
			return StringTable.CachedStrings[309] ?? StringTable.DecodeAndCache(309, 13023, 10);
		}

		public static string GetText310()
		{
			return StringTable.CachedStrings[310] ?? StringTable.DecodeAndCache(310, 13033, 14);
		}

		public static string GetText311()
		{
			return StringTable.CachedStrings[311] ?? StringTable.DecodeAndCache(311, 13047, 34);
		}

		public static string GetText312()
		{
			return StringTable.CachedStrings[312] ?? StringTable.DecodeAndCache(312, 13081, 19);
		}

		public static string GetText313()
		{
			return StringTable.CachedStrings[313] ?? StringTable.DecodeAndCache(313, 13100, 9);
		}

		public static string GetText314()
		{
			return StringTable.CachedStrings[314] ?? StringTable.DecodeAndCache(314, 13109, 7);
		}

		public static string GetText315()
		{
			return StringTable.CachedStrings[315] ?? StringTable.DecodeAndCache(315, 13116, 19);
		}

		public static string GetText316()
		{
			// Two-byte range at 13135, followed by a three-byte range at 13137.
			return StringTable.CachedStrings[316] ?? StringTable.DecodeAndCache(316, 13135, 2);
		}

		public static string GetText317()
		{
			return StringTable.CachedStrings[317] ?? StringTable.DecodeAndCache(317, 13137, 3);
		}

		public static string GetText318()
		{
			return StringTable.CachedStrings[318] ?? StringTable.DecodeAndCache(318, 13140, 45);
		}

		public static string GetText319()
		{
			// One-byte entry at 13185, placed right after the 45-byte range of GetText318 (13140 +
			// 45 = 13185).
			return StringTable.CachedStrings[319] ?? StringTable.DecodeAndCache(319, 13185, 1);
		}

		public static string GetText320()
		{
			return StringTable.CachedStrings[320] ?? StringTable.DecodeAndCache(320, 13186, 29);
		}

		public static string GetText321()
		{
			return StringTable.CachedStrings[321] ?? StringTable.DecodeAndCache(321, 13215, 6);
		}

		public static string GetText322()
		{
			return StringTable.CachedStrings[322] ?? StringTable.DecodeAndCache(322, 13221, 79);
		}

		public static string GetText323()
		{
			return StringTable.CachedStrings[323] ?? StringTable.DecodeAndCache(323, 13300, 13);
		}

		public static string GetText324()
		{
			return StringTable.CachedStrings[324] ?? StringTable.DecodeAndCache(324, 13313, 36);
		}

		public static string GetText325()
		{
			return StringTable.CachedStrings[325] ?? StringTable.DecodeAndCache(325, 13349, 41);
		}

		public static string GetText326()
		{
			return StringTable.CachedStrings[326] ?? StringTable.DecodeAndCache(326, 13390, 33);
		}

		public static string GetText327()
		{
			return StringTable.CachedStrings[327] ?? StringTable.DecodeAndCache(327, 13423, 39);
		}

		public static string GetText328()
		{
			return StringTable.CachedStrings[328] ?? StringTable.DecodeAndCache(328, 13462, 14);
		}

		public static string GetText329()
		{
			return StringTable.CachedStrings[329] ?? StringTable.DecodeAndCache(329, 13476, 69);
		}

		public static string GetText330()
		{
			return StringTable.CachedStrings[330] ?? StringTable.DecodeAndCache(330, 13545, 17);
		}

		public static string GetText331()
		{
			return StringTable.CachedStrings[331] ?? StringTable.DecodeAndCache(331, 13562, 76);
		}

		public static string GetText332()
		{
			return StringTable.CachedStrings[332] ?? StringTable.DecodeAndCache(332, 13638, 19);
		}

		public static string GetText333()
		{
			return StringTable.CachedStrings[333] ?? StringTable.DecodeAndCache(333, 13657, 14);
		}

		public static string GetText334()
		{
			return StringTable.CachedStrings[334] ?? StringTable.DecodeAndCache(334, 13671, 5);
		}

		public static string GetText335()
		{
			return StringTable.CachedStrings[335] ?? StringTable.DecodeAndCache(335, 13676, 19);
		}

		public static string GetText336()
		{
			return StringTable.CachedStrings[336] ?? StringTable.DecodeAndCache(336, 13695, 19);
		}

		public static string GetText337()
		{
			return StringTable.CachedStrings[337] ?? StringTable.DecodeAndCache(337, 13714, 14);
		}

		public static string GetText338()
		{
			return StringTable.CachedStrings[338] ?? StringTable.DecodeAndCache(338, 13728, 17);
		}

		public static string GetText339()
		{
			return StringTable.CachedStrings[339] ?? StringTable.DecodeAndCache(339, 13745, 11);
		}

		public static string GetText340()
		{
			return StringTable.CachedStrings[340] ?? StringTable.DecodeAndCache(340, 13756, 16);
		}

		public static string GetText341()
		{
			return StringTable.CachedStrings[341] ?? StringTable.DecodeAndCache(341, 13772, 20);
		}

		public static string GetText342()
		{
			return StringTable.CachedStrings[342] ?? StringTable.DecodeAndCache(342, 13792, 24);
		}

		public static string GetText343()
		{
			return StringTable.CachedStrings[343] ?? StringTable.DecodeAndCache(343, 13816, 21);
		}

		public static string GetText344()
		{
			return StringTable.CachedStrings[344] ?? StringTable.DecodeAndCache(344, 13837, 16);
		}

		public static string GetText345()
		{
			return StringTable.CachedStrings[345] ?? StringTable.DecodeAndCache(345, 13853, 11);
		}

		public static string GetText346()
		{
			// One-byte entry at 13864, between an 11-byte range ending there and a 12-byte range
			// starting at 13865.
			return StringTable.CachedStrings[346] ?? StringTable.DecodeAndCache(346, 13864, 1);
		}

		public static string GetText347()
		{
			return StringTable.CachedStrings[347] ?? StringTable.DecodeAndCache(347, 13865, 12);
		}

		public static string GetText348()
		{
			return StringTable.CachedStrings[348] ?? StringTable.DecodeAndCache(348, 13877, 8);
		}

		public static string GetText349()
		{
			return StringTable.CachedStrings[349] ?? StringTable.DecodeAndCache(349, 13885, 15);
		}

		public static string GetText350()
		{
			// 16 bytes from 13900, ending at 13916, where the final range begins.
			return StringTable.CachedStrings[350] ?? StringTable.DecodeAndCache(350, 13900, 16);
		}

		/// <summary>
		/// Last accessor and the highest cache index, 351.
		/// </summary>
		public static string GetText351()
		{
			// Reads 26 bytes from 13916, ending at 13942. That end sets the minimum EncodedData
			// length, and index 351 sets the minimum CachedStrings length of 352. Adding an entry
			// after this one means starting at 13942 and enlarging both arrays.
			return StringTable.CachedStrings[351] ?? StringTable.DecodeAndCache(351, 13916, 26);
		}
	}
}
