namespace Resources
{
	// The encoded bytes of this table are not part of this source. EncodedData is a blank array
	// of the full length, and every slot is filled with a placeholder naming its entry ("#453"
	// for entry 453), so nothing is ever decoded from it. Entry 81 has length 0 and is left to
	// decode as the empty string. A slot may be overwritten to substitute an entry's text.
	internal partial class StringTable
	{
		static StringTable()
		{
			StringTable.EncodedData = new byte[13942];
			StringTable.CachedStrings = new string[963];
			for (int index = 0; index < StringTable.CachedStrings.Length; index++)
			{
				if (index != 81)
				{
					StringTable.CachedStrings[index] = "#" + index;
				}
			}
		}

		public static string GetString352()
		{
			return StringTable.CachedStrings[352] ?? StringTable.DecodeAndCache(352, 13942, 0);
		}

		public static string GetString353()
		{
			return StringTable.CachedStrings[353] ?? StringTable.DecodeAndCache(353, 13942, 0);
		}

		public static string GetString354()
		{
			return StringTable.CachedStrings[354] ?? StringTable.DecodeAndCache(354, 13942, 0);
		}

		public static string GetString355()
		{
			return StringTable.CachedStrings[355] ?? StringTable.DecodeAndCache(355, 13942, 0);
		}

		public static string GetString356()
		{
			return StringTable.CachedStrings[356] ?? StringTable.DecodeAndCache(356, 13942, 0);
		}

		public static string GetString357()
		{
			return StringTable.CachedStrings[357] ?? StringTable.DecodeAndCache(357, 13942, 0);
		}

		public static string GetString358()
		{
			return StringTable.CachedStrings[358] ?? StringTable.DecodeAndCache(358, 13942, 0);
		}

		public static string GetString359()
		{
			return StringTable.CachedStrings[359] ?? StringTable.DecodeAndCache(359, 13942, 0);
		}

		public static string GetString360()
		{
			return StringTable.CachedStrings[360] ?? StringTable.DecodeAndCache(360, 13942, 0);
		}

		public static string GetString361()
		{
			return StringTable.CachedStrings[361] ?? StringTable.DecodeAndCache(361, 13942, 0);
		}

		public static string GetString362()
		{
			return StringTable.CachedStrings[362] ?? StringTable.DecodeAndCache(362, 13942, 0);
		}

		public static string GetString363()
		{
			return StringTable.CachedStrings[363] ?? StringTable.DecodeAndCache(363, 13942, 0);
		}

		public static string GetString364()
		{
			return StringTable.CachedStrings[364] ?? StringTable.DecodeAndCache(364, 13942, 0);
		}

		public static string GetString365()
		{
			return StringTable.CachedStrings[365] ?? StringTable.DecodeAndCache(365, 13942, 0);
		}

		public static string GetString366()
		{
			return StringTable.CachedStrings[366] ?? StringTable.DecodeAndCache(366, 13942, 0);
		}

		public static string GetString367()
		{
			return StringTable.CachedStrings[367] ?? StringTable.DecodeAndCache(367, 13942, 0);
		}

		public static string GetString368()
		{
			return StringTable.CachedStrings[368] ?? StringTable.DecodeAndCache(368, 13942, 0);
		}

		public static string GetString369()
		{
			return StringTable.CachedStrings[369] ?? StringTable.DecodeAndCache(369, 13942, 0);
		}

		public static string GetString370()
		{
			return StringTable.CachedStrings[370] ?? StringTable.DecodeAndCache(370, 13942, 0);
		}

		public static string GetString371()
		{
			return StringTable.CachedStrings[371] ?? StringTable.DecodeAndCache(371, 13942, 0);
		}

		public static string GetString372()
		{
			return StringTable.CachedStrings[372] ?? StringTable.DecodeAndCache(372, 13942, 0);
		}

		public static string GetString373()
		{
			return StringTable.CachedStrings[373] ?? StringTable.DecodeAndCache(373, 13942, 0);
		}

		public static string GetString374()
		{
			return StringTable.CachedStrings[374] ?? StringTable.DecodeAndCache(374, 13942, 0);
		}

		public static string GetString375()
		{
			return StringTable.CachedStrings[375] ?? StringTable.DecodeAndCache(375, 13942, 0);
		}

		public static string GetString376()
		{
			return StringTable.CachedStrings[376] ?? StringTable.DecodeAndCache(376, 13942, 0);
		}

		public static string GetString377()
		{
			return StringTable.CachedStrings[377] ?? StringTable.DecodeAndCache(377, 13942, 0);
		}

		public static string GetString378()
		{
			return StringTable.CachedStrings[378] ?? StringTable.DecodeAndCache(378, 13942, 0);
		}

		public static string GetString379()
		{
			return StringTable.CachedStrings[379] ?? StringTable.DecodeAndCache(379, 13942, 0);
		}

		public static string GetString380()
		{
			return StringTable.CachedStrings[380] ?? StringTable.DecodeAndCache(380, 13942, 0);
		}

		public static string GetString381()
		{
			return StringTable.CachedStrings[381] ?? StringTable.DecodeAndCache(381, 13942, 0);
		}

		public static string GetString382()
		{
			return StringTable.CachedStrings[382] ?? StringTable.DecodeAndCache(382, 13942, 0);
		}

		public static string GetString383()
		{
			return StringTable.CachedStrings[383] ?? StringTable.DecodeAndCache(383, 13942, 0);
		}

		public static string GetString384()
		{
			return StringTable.CachedStrings[384] ?? StringTable.DecodeAndCache(384, 13942, 0);
		}

		public static string GetString385()
		{
			return StringTable.CachedStrings[385] ?? StringTable.DecodeAndCache(385, 13942, 0);
		}

		public static string GetString386()
		{
			return StringTable.CachedStrings[386] ?? StringTable.DecodeAndCache(386, 13942, 0);
		}

		public static string GetString387()
		{
			return StringTable.CachedStrings[387] ?? StringTable.DecodeAndCache(387, 13942, 0);
		}

		public static string GetString388()
		{
			return StringTable.CachedStrings[388] ?? StringTable.DecodeAndCache(388, 13942, 0);
		}

		public static string GetString389()
		{
			return StringTable.CachedStrings[389] ?? StringTable.DecodeAndCache(389, 13942, 0);
		}

		public static string GetString390()
		{
			return StringTable.CachedStrings[390] ?? StringTable.DecodeAndCache(390, 13942, 0);
		}

		public static string GetString391()
		{
			return StringTable.CachedStrings[391] ?? StringTable.DecodeAndCache(391, 13942, 0);
		}

		public static string GetString392()
		{
			return StringTable.CachedStrings[392] ?? StringTable.DecodeAndCache(392, 13942, 0);
		}

		public static string GetString393()
		{
			return StringTable.CachedStrings[393] ?? StringTable.DecodeAndCache(393, 13942, 0);
		}

		public static string GetString394()
		{
			return StringTable.CachedStrings[394] ?? StringTable.DecodeAndCache(394, 13942, 0);
		}

		public static string GetString395()
		{
			return StringTable.CachedStrings[395] ?? StringTable.DecodeAndCache(395, 13942, 0);
		}

		public static string GetString396()
		{
			return StringTable.CachedStrings[396] ?? StringTable.DecodeAndCache(396, 13942, 0);
		}

		public static string GetString397()
		{
			return StringTable.CachedStrings[397] ?? StringTable.DecodeAndCache(397, 13942, 0);
		}

		public static string GetString398()
		{
			return StringTable.CachedStrings[398] ?? StringTable.DecodeAndCache(398, 13942, 0);
		}

		public static string GetString399()
		{
			return StringTable.CachedStrings[399] ?? StringTable.DecodeAndCache(399, 13942, 0);
		}

		public static string GetString400()
		{
			return StringTable.CachedStrings[400] ?? StringTable.DecodeAndCache(400, 13942, 0);
		}

		public static string GetString401()
		{
			return StringTable.CachedStrings[401] ?? StringTable.DecodeAndCache(401, 13942, 0);
		}

		public static string GetString402()
		{
			return StringTable.CachedStrings[402] ?? StringTable.DecodeAndCache(402, 13942, 0);
		}

		public static string GetString403()
		{
			return StringTable.CachedStrings[403] ?? StringTable.DecodeAndCache(403, 13942, 0);
		}

		public static string GetString404()
		{
			return StringTable.CachedStrings[404] ?? StringTable.DecodeAndCache(404, 13942, 0);
		}

		public static string GetString405()
		{
			return StringTable.CachedStrings[405] ?? StringTable.DecodeAndCache(405, 13942, 0);
		}

		public static string GetString406()
		{
			return StringTable.CachedStrings[406] ?? StringTable.DecodeAndCache(406, 13942, 0);
		}

		public static string GetString407()
		{
			return StringTable.CachedStrings[407] ?? StringTable.DecodeAndCache(407, 13942, 0);
		}

		public static string GetString408()
		{
			return StringTable.CachedStrings[408] ?? StringTable.DecodeAndCache(408, 13942, 0);
		}

		public static string GetString409()
		{
			return StringTable.CachedStrings[409] ?? StringTable.DecodeAndCache(409, 13942, 0);
		}

		public static string GetString410()
		{
			return StringTable.CachedStrings[410] ?? StringTable.DecodeAndCache(410, 13942, 0);
		}

		public static string GetString411()
		{
			return StringTable.CachedStrings[411] ?? StringTable.DecodeAndCache(411, 13942, 0);
		}

		public static string GetString412()
		{
			return StringTable.CachedStrings[412] ?? StringTable.DecodeAndCache(412, 13942, 0);
		}

		public static string GetString413()
		{
			return StringTable.CachedStrings[413] ?? StringTable.DecodeAndCache(413, 13942, 0);
		}

		public static string GetString414()
		{
			return StringTable.CachedStrings[414] ?? StringTable.DecodeAndCache(414, 13942, 0);
		}

		public static string GetString415()
		{
			return StringTable.CachedStrings[415] ?? StringTable.DecodeAndCache(415, 13942, 0);
		}

		public static string GetString416()
		{
			return StringTable.CachedStrings[416] ?? StringTable.DecodeAndCache(416, 13942, 0);
		}

		public static string GetString417()
		{
			return StringTable.CachedStrings[417] ?? StringTable.DecodeAndCache(417, 13942, 0);
		}

		public static string GetString418()
		{
			return StringTable.CachedStrings[418] ?? StringTable.DecodeAndCache(418, 13942, 0);
		}

		public static string GetString419()
		{
			return StringTable.CachedStrings[419] ?? StringTable.DecodeAndCache(419, 13942, 0);
		}

		public static string GetString420()
		{
			return StringTable.CachedStrings[420] ?? StringTable.DecodeAndCache(420, 13942, 0);
		}

		public static string GetString421()
		{
			return StringTable.CachedStrings[421] ?? StringTable.DecodeAndCache(421, 13942, 0);
		}

		public static string GetString422()
		{
			return StringTable.CachedStrings[422] ?? StringTable.DecodeAndCache(422, 13942, 0);
		}

		public static string GetString423()
		{
			return StringTable.CachedStrings[423] ?? StringTable.DecodeAndCache(423, 13942, 0);
		}

		public static string GetString424()
		{
			return StringTable.CachedStrings[424] ?? StringTable.DecodeAndCache(424, 13942, 0);
		}

		public static string GetString425()
		{
			return StringTable.CachedStrings[425] ?? StringTable.DecodeAndCache(425, 13942, 0);
		}

		public static string GetString426()
		{
			return StringTable.CachedStrings[426] ?? StringTable.DecodeAndCache(426, 13942, 0);
		}

		public static string GetString427()
		{
			return StringTable.CachedStrings[427] ?? StringTable.DecodeAndCache(427, 13942, 0);
		}

		public static string GetString428()
		{
			return StringTable.CachedStrings[428] ?? StringTable.DecodeAndCache(428, 13942, 0);
		}

		public static string GetString429()
		{
			return StringTable.CachedStrings[429] ?? StringTable.DecodeAndCache(429, 13942, 0);
		}

		public static string GetString430()
		{
			return StringTable.CachedStrings[430] ?? StringTable.DecodeAndCache(430, 13942, 0);
		}

		public static string GetString431()
		{
			return StringTable.CachedStrings[431] ?? StringTable.DecodeAndCache(431, 13942, 0);
		}

		public static string GetString432()
		{
			return StringTable.CachedStrings[432] ?? StringTable.DecodeAndCache(432, 13942, 0);
		}

		public static string GetString433()
		{
			return StringTable.CachedStrings[433] ?? StringTable.DecodeAndCache(433, 13942, 0);
		}

		public static string GetString434()
		{
			return StringTable.CachedStrings[434] ?? StringTable.DecodeAndCache(434, 13942, 0);
		}

		public static string GetString435()
		{
			return StringTable.CachedStrings[435] ?? StringTable.DecodeAndCache(435, 13942, 0);
		}

		public static string GetString436()
		{
			return StringTable.CachedStrings[436] ?? StringTable.DecodeAndCache(436, 13942, 0);
		}

		public static string GetString437()
		{
			return StringTable.CachedStrings[437] ?? StringTable.DecodeAndCache(437, 13942, 0);
		}

		public static string GetString438()
		{
			return StringTable.CachedStrings[438] ?? StringTable.DecodeAndCache(438, 13942, 0);
		}

		public static string GetString439()
		{
			return StringTable.CachedStrings[439] ?? StringTable.DecodeAndCache(439, 13942, 0);
		}

		public static string GetString440()
		{
			return StringTable.CachedStrings[440] ?? StringTable.DecodeAndCache(440, 13942, 0);
		}

		public static string GetString441()
		{
			return StringTable.CachedStrings[441] ?? StringTable.DecodeAndCache(441, 13942, 0);
		}

		public static string GetString442()
		{
			return StringTable.CachedStrings[442] ?? StringTable.DecodeAndCache(442, 13942, 0);
		}

		public static string GetString443()
		{
			return StringTable.CachedStrings[443] ?? StringTable.DecodeAndCache(443, 13942, 0);
		}

		public static string GetString444()
		{
			return StringTable.CachedStrings[444] ?? StringTable.DecodeAndCache(444, 13942, 0);
		}

		public static string GetString445()
		{
			return StringTable.CachedStrings[445] ?? StringTable.DecodeAndCache(445, 13942, 0);
		}

		public static string GetString446()
		{
			return StringTable.CachedStrings[446] ?? StringTable.DecodeAndCache(446, 13942, 0);
		}

		public static string GetString447()
		{
			return StringTable.CachedStrings[447] ?? StringTable.DecodeAndCache(447, 13942, 0);
		}

		public static string GetString448()
		{
			return StringTable.CachedStrings[448] ?? StringTable.DecodeAndCache(448, 13942, 0);
		}

		public static string GetString449()
		{
			return StringTable.CachedStrings[449] ?? StringTable.DecodeAndCache(449, 13942, 0);
		}

		public static string GetString450()
		{
			return StringTable.CachedStrings[450] ?? StringTable.DecodeAndCache(450, 13942, 0);
		}

		public static string GetString451()
		{
			return StringTable.CachedStrings[451] ?? StringTable.DecodeAndCache(451, 13942, 0);
		}

		public static string GetString452()
		{
			return StringTable.CachedStrings[452] ?? StringTable.DecodeAndCache(452, 13942, 0);
		}

		public static string GetString453()
		{
			return StringTable.CachedStrings[453] ?? StringTable.DecodeAndCache(453, 13942, 0);
		}

		public static string GetString454()
		{
			return StringTable.CachedStrings[454] ?? StringTable.DecodeAndCache(454, 13942, 0);
		}

		public static string GetString455()
		{
			return StringTable.CachedStrings[455] ?? StringTable.DecodeAndCache(455, 13942, 0);
		}

		public static string GetString456()
		{
			return StringTable.CachedStrings[456] ?? StringTable.DecodeAndCache(456, 13942, 0);
		}

		public static string GetString457()
		{
			return StringTable.CachedStrings[457] ?? StringTable.DecodeAndCache(457, 13942, 0);
		}

		public static string GetString458()
		{
			return StringTable.CachedStrings[458] ?? StringTable.DecodeAndCache(458, 13942, 0);
		}

		public static string GetString459()
		{
			return StringTable.CachedStrings[459] ?? StringTable.DecodeAndCache(459, 13942, 0);
		}

		public static string GetString460()
		{
			return StringTable.CachedStrings[460] ?? StringTable.DecodeAndCache(460, 13942, 0);
		}

		public static string GetString461()
		{
			return StringTable.CachedStrings[461] ?? StringTable.DecodeAndCache(461, 13942, 0);
		}

		public static string GetString462()
		{
			return StringTable.CachedStrings[462] ?? StringTable.DecodeAndCache(462, 13942, 0);
		}

		public static string GetString463()
		{
			return StringTable.CachedStrings[463] ?? StringTable.DecodeAndCache(463, 13942, 0);
		}

		public static string GetString464()
		{
			return StringTable.CachedStrings[464] ?? StringTable.DecodeAndCache(464, 13942, 0);
		}

		public static string GetString465()
		{
			return StringTable.CachedStrings[465] ?? StringTable.DecodeAndCache(465, 13942, 0);
		}

		public static string GetString466()
		{
			return StringTable.CachedStrings[466] ?? StringTable.DecodeAndCache(466, 13942, 0);
		}

		public static string GetString467()
		{
			return StringTable.CachedStrings[467] ?? StringTable.DecodeAndCache(467, 13942, 0);
		}

		public static string GetString468()
		{
			return StringTable.CachedStrings[468] ?? StringTable.DecodeAndCache(468, 13942, 0);
		}

		public static string GetString469()
		{
			return StringTable.CachedStrings[469] ?? StringTable.DecodeAndCache(469, 13942, 0);
		}

		public static string GetString470()
		{
			return StringTable.CachedStrings[470] ?? StringTable.DecodeAndCache(470, 13942, 0);
		}

		public static string GetString471()
		{
			return StringTable.CachedStrings[471] ?? StringTable.DecodeAndCache(471, 13942, 0);
		}

		public static string GetString472()
		{
			return StringTable.CachedStrings[472] ?? StringTable.DecodeAndCache(472, 13942, 0);
		}

		public static string GetString473()
		{
			return StringTable.CachedStrings[473] ?? StringTable.DecodeAndCache(473, 13942, 0);
		}

		public static string GetString474()
		{
			return StringTable.CachedStrings[474] ?? StringTable.DecodeAndCache(474, 13942, 0);
		}

		public static string GetString475()
		{
			return StringTable.CachedStrings[475] ?? StringTable.DecodeAndCache(475, 13942, 0);
		}

		public static string GetString476()
		{
			return StringTable.CachedStrings[476] ?? StringTable.DecodeAndCache(476, 13942, 0);
		}

		public static string GetString477()
		{
			return StringTable.CachedStrings[477] ?? StringTable.DecodeAndCache(477, 13942, 0);
		}

		public static string GetString478()
		{
			return StringTable.CachedStrings[478] ?? StringTable.DecodeAndCache(478, 13942, 0);
		}

		public static string GetString479()
		{
			return StringTable.CachedStrings[479] ?? StringTable.DecodeAndCache(479, 13942, 0);
		}

		public static string GetString480()
		{
			return StringTable.CachedStrings[480] ?? StringTable.DecodeAndCache(480, 13942, 0);
		}

		public static string GetString481()
		{
			return StringTable.CachedStrings[481] ?? StringTable.DecodeAndCache(481, 13942, 0);
		}

		public static string GetString482()
		{
			return StringTable.CachedStrings[482] ?? StringTable.DecodeAndCache(482, 13942, 0);
		}

		public static string GetString483()
		{
			return StringTable.CachedStrings[483] ?? StringTable.DecodeAndCache(483, 13942, 0);
		}

		public static string GetString484()
		{
			return StringTable.CachedStrings[484] ?? StringTable.DecodeAndCache(484, 13942, 0);
		}

		public static string GetString485()
		{
			return StringTable.CachedStrings[485] ?? StringTable.DecodeAndCache(485, 13942, 0);
		}

		public static string GetString486()
		{
			return StringTable.CachedStrings[486] ?? StringTable.DecodeAndCache(486, 13942, 0);
		}

		public static string GetString487()
		{
			return StringTable.CachedStrings[487] ?? StringTable.DecodeAndCache(487, 13942, 0);
		}

		public static string GetString488()
		{
			return StringTable.CachedStrings[488] ?? StringTable.DecodeAndCache(488, 13942, 0);
		}

		public static string GetString489()
		{
			return StringTable.CachedStrings[489] ?? StringTable.DecodeAndCache(489, 13942, 0);
		}

		public static string GetString490()
		{
			return StringTable.CachedStrings[490] ?? StringTable.DecodeAndCache(490, 13942, 0);
		}

		public static string GetString491()
		{
			return StringTable.CachedStrings[491] ?? StringTable.DecodeAndCache(491, 13942, 0);
		}

		public static string GetString492()
		{
			return StringTable.CachedStrings[492] ?? StringTable.DecodeAndCache(492, 13942, 0);
		}

		public static string GetString493()
		{
			return StringTable.CachedStrings[493] ?? StringTable.DecodeAndCache(493, 13942, 0);
		}

		public static string GetString494()
		{
			return StringTable.CachedStrings[494] ?? StringTable.DecodeAndCache(494, 13942, 0);
		}

		public static string GetString495()
		{
			return StringTable.CachedStrings[495] ?? StringTable.DecodeAndCache(495, 13942, 0);
		}

		public static string GetString496()
		{
			return StringTable.CachedStrings[496] ?? StringTable.DecodeAndCache(496, 13942, 0);
		}

		public static string GetString497()
		{
			return StringTable.CachedStrings[497] ?? StringTable.DecodeAndCache(497, 13942, 0);
		}

		public static string GetString498()
		{
			return StringTable.CachedStrings[498] ?? StringTable.DecodeAndCache(498, 13942, 0);
		}

		public static string GetString499()
		{
			return StringTable.CachedStrings[499] ?? StringTable.DecodeAndCache(499, 13942, 0);
		}

		public static string GetString500()
		{
			return StringTable.CachedStrings[500] ?? StringTable.DecodeAndCache(500, 13942, 0);
		}

		public static string GetString501()
		{
			return StringTable.CachedStrings[501] ?? StringTable.DecodeAndCache(501, 13942, 0);
		}

		public static string GetString502()
		{
			return StringTable.CachedStrings[502] ?? StringTable.DecodeAndCache(502, 13942, 0);
		}

		public static string GetString503()
		{
			return StringTable.CachedStrings[503] ?? StringTable.DecodeAndCache(503, 13942, 0);
		}

		public static string GetString504()
		{
			return StringTable.CachedStrings[504] ?? StringTable.DecodeAndCache(504, 13942, 0);
		}

		public static string GetString505()
		{
			return StringTable.CachedStrings[505] ?? StringTable.DecodeAndCache(505, 13942, 0);
		}

		public static string GetString506()
		{
			return StringTable.CachedStrings[506] ?? StringTable.DecodeAndCache(506, 13942, 0);
		}

		public static string GetString507()
		{
			return StringTable.CachedStrings[507] ?? StringTable.DecodeAndCache(507, 13942, 0);
		}

		public static string GetString508()
		{
			return StringTable.CachedStrings[508] ?? StringTable.DecodeAndCache(508, 13942, 0);
		}

		public static string GetString509()
		{
			return StringTable.CachedStrings[509] ?? StringTable.DecodeAndCache(509, 13942, 0);
		}

		public static string GetString510()
		{
			return StringTable.CachedStrings[510] ?? StringTable.DecodeAndCache(510, 13942, 0);
		}

		public static string GetString511()
		{
			return StringTable.CachedStrings[511] ?? StringTable.DecodeAndCache(511, 13942, 0);
		}

		public static string GetString512()
		{
			return StringTable.CachedStrings[512] ?? StringTable.DecodeAndCache(512, 13942, 0);
		}

		public static string GetString513()
		{
			return StringTable.CachedStrings[513] ?? StringTable.DecodeAndCache(513, 13942, 0);
		}

		public static string GetString514()
		{
			return StringTable.CachedStrings[514] ?? StringTable.DecodeAndCache(514, 13942, 0);
		}

		public static string GetString515()
		{
			return StringTable.CachedStrings[515] ?? StringTable.DecodeAndCache(515, 13942, 0);
		}

		public static string GetString516()
		{
			return StringTable.CachedStrings[516] ?? StringTable.DecodeAndCache(516, 13942, 0);
		}

		public static string GetString517()
		{
			return StringTable.CachedStrings[517] ?? StringTable.DecodeAndCache(517, 13942, 0);
		}

		public static string GetString518()
		{
			return StringTable.CachedStrings[518] ?? StringTable.DecodeAndCache(518, 13942, 0);
		}

		public static string GetString519()
		{
			return StringTable.CachedStrings[519] ?? StringTable.DecodeAndCache(519, 13942, 0);
		}

		public static string GetString520()
		{
			return StringTable.CachedStrings[520] ?? StringTable.DecodeAndCache(520, 13942, 0);
		}

		public static string GetString521()
		{
			return StringTable.CachedStrings[521] ?? StringTable.DecodeAndCache(521, 13942, 0);
		}

		public static string GetString522()
		{
			return StringTable.CachedStrings[522] ?? StringTable.DecodeAndCache(522, 13942, 0);
		}

		public static string GetString523()
		{
			return StringTable.CachedStrings[523] ?? StringTable.DecodeAndCache(523, 13942, 0);
		}

		public static string GetString524()
		{
			return StringTable.CachedStrings[524] ?? StringTable.DecodeAndCache(524, 13942, 0);
		}

		public static string GetString525()
		{
			return StringTable.CachedStrings[525] ?? StringTable.DecodeAndCache(525, 13942, 0);
		}

		public static string GetString526()
		{
			return StringTable.CachedStrings[526] ?? StringTable.DecodeAndCache(526, 13942, 0);
		}

		public static string GetString527()
		{
			return StringTable.CachedStrings[527] ?? StringTable.DecodeAndCache(527, 13942, 0);
		}

		public static string GetString528()
		{
			return StringTable.CachedStrings[528] ?? StringTable.DecodeAndCache(528, 13942, 0);
		}

		public static string GetString529()
		{
			return StringTable.CachedStrings[529] ?? StringTable.DecodeAndCache(529, 13942, 0);
		}

		public static string GetString530()
		{
			return StringTable.CachedStrings[530] ?? StringTable.DecodeAndCache(530, 13942, 0);
		}

		public static string GetString531()
		{
			return StringTable.CachedStrings[531] ?? StringTable.DecodeAndCache(531, 13942, 0);
		}

		public static string GetString532()
		{
			return StringTable.CachedStrings[532] ?? StringTable.DecodeAndCache(532, 13942, 0);
		}

		public static string GetString533()
		{
			return StringTable.CachedStrings[533] ?? StringTable.DecodeAndCache(533, 13942, 0);
		}

		public static string GetString534()
		{
			return StringTable.CachedStrings[534] ?? StringTable.DecodeAndCache(534, 13942, 0);
		}

		public static string GetString535()
		{
			return StringTable.CachedStrings[535] ?? StringTable.DecodeAndCache(535, 13942, 0);
		}

		public static string GetString536()
		{
			return StringTable.CachedStrings[536] ?? StringTable.DecodeAndCache(536, 13942, 0);
		}

		public static string GetString537()
		{
			return StringTable.CachedStrings[537] ?? StringTable.DecodeAndCache(537, 13942, 0);
		}

		public static string GetString538()
		{
			return StringTable.CachedStrings[538] ?? StringTable.DecodeAndCache(538, 13942, 0);
		}

		public static string GetString539()
		{
			return StringTable.CachedStrings[539] ?? StringTable.DecodeAndCache(539, 13942, 0);
		}

		public static string GetString540()
		{
			return StringTable.CachedStrings[540] ?? StringTable.DecodeAndCache(540, 13942, 0);
		}

		public static string GetString541()
		{
			return StringTable.CachedStrings[541] ?? StringTable.DecodeAndCache(541, 13942, 0);
		}

		public static string GetString542()
		{
			return StringTable.CachedStrings[542] ?? StringTable.DecodeAndCache(542, 13942, 0);
		}

		public static string GetString543()
		{
			return StringTable.CachedStrings[543] ?? StringTable.DecodeAndCache(543, 13942, 0);
		}

		public static string GetString544()
		{
			return StringTable.CachedStrings[544] ?? StringTable.DecodeAndCache(544, 13942, 0);
		}

		public static string GetString545()
		{
			return StringTable.CachedStrings[545] ?? StringTable.DecodeAndCache(545, 13942, 0);
		}

		public static string GetString546()
		{
			return StringTable.CachedStrings[546] ?? StringTable.DecodeAndCache(546, 13942, 0);
		}

		public static string GetString547()
		{
			return StringTable.CachedStrings[547] ?? StringTable.DecodeAndCache(547, 13942, 0);
		}

		public static string GetString548()
		{
			return StringTable.CachedStrings[548] ?? StringTable.DecodeAndCache(548, 13942, 0);
		}

		public static string GetString549()
		{
			return StringTable.CachedStrings[549] ?? StringTable.DecodeAndCache(549, 13942, 0);
		}

		public static string GetString550()
		{
			return StringTable.CachedStrings[550] ?? StringTable.DecodeAndCache(550, 13942, 0);
		}

		public static string GetString551()
		{
			return StringTable.CachedStrings[551] ?? StringTable.DecodeAndCache(551, 13942, 0);
		}

		public static string GetString552()
		{
			return StringTable.CachedStrings[552] ?? StringTable.DecodeAndCache(552, 13942, 0);
		}

		public static string GetString553()
		{
			return StringTable.CachedStrings[553] ?? StringTable.DecodeAndCache(553, 13942, 0);
		}

		public static string GetString554()
		{
			return StringTable.CachedStrings[554] ?? StringTable.DecodeAndCache(554, 13942, 0);
		}

		public static string GetString555()
		{
			return StringTable.CachedStrings[555] ?? StringTable.DecodeAndCache(555, 13942, 0);
		}

		public static string GetString556()
		{
			return StringTable.CachedStrings[556] ?? StringTable.DecodeAndCache(556, 13942, 0);
		}

		public static string GetString557()
		{
			return StringTable.CachedStrings[557] ?? StringTable.DecodeAndCache(557, 13942, 0);
		}

		public static string GetString558()
		{
			return StringTable.CachedStrings[558] ?? StringTable.DecodeAndCache(558, 13942, 0);
		}

		public static string GetString559()
		{
			return StringTable.CachedStrings[559] ?? StringTable.DecodeAndCache(559, 13942, 0);
		}

		public static string GetString560()
		{
			return StringTable.CachedStrings[560] ?? StringTable.DecodeAndCache(560, 13942, 0);
		}

		public static string GetString561()
		{
			return StringTable.CachedStrings[561] ?? StringTable.DecodeAndCache(561, 13942, 0);
		}

		public static string GetString562()
		{
			return StringTable.CachedStrings[562] ?? StringTable.DecodeAndCache(562, 13942, 0);
		}

		public static string GetString563()
		{
			return StringTable.CachedStrings[563] ?? StringTable.DecodeAndCache(563, 13942, 0);
		}

		public static string GetString564()
		{
			return StringTable.CachedStrings[564] ?? StringTable.DecodeAndCache(564, 13942, 0);
		}

		public static string GetString565()
		{
			return StringTable.CachedStrings[565] ?? StringTable.DecodeAndCache(565, 13942, 0);
		}

		public static string GetString566()
		{
			return StringTable.CachedStrings[566] ?? StringTable.DecodeAndCache(566, 13942, 0);
		}

		public static string GetString567()
		{
			return StringTable.CachedStrings[567] ?? StringTable.DecodeAndCache(567, 13942, 0);
		}

		public static string GetString568()
		{
			return StringTable.CachedStrings[568] ?? StringTable.DecodeAndCache(568, 13942, 0);
		}

		public static string GetString569()
		{
			return StringTable.CachedStrings[569] ?? StringTable.DecodeAndCache(569, 13942, 0);
		}

		public static string GetString570()
		{
			return StringTable.CachedStrings[570] ?? StringTable.DecodeAndCache(570, 13942, 0);
		}

		public static string GetString571()
		{
			return StringTable.CachedStrings[571] ?? StringTable.DecodeAndCache(571, 13942, 0);
		}

		public static string GetString572()
		{
			return StringTable.CachedStrings[572] ?? StringTable.DecodeAndCache(572, 13942, 0);
		}

		public static string GetString573()
		{
			return StringTable.CachedStrings[573] ?? StringTable.DecodeAndCache(573, 13942, 0);
		}

		public static string GetString574()
		{
			return StringTable.CachedStrings[574] ?? StringTable.DecodeAndCache(574, 13942, 0);
		}

		public static string GetString575()
		{
			return StringTable.CachedStrings[575] ?? StringTable.DecodeAndCache(575, 13942, 0);
		}

		public static string GetString576()
		{
			return StringTable.CachedStrings[576] ?? StringTable.DecodeAndCache(576, 13942, 0);
		}

		public static string GetString577()
		{
			return StringTable.CachedStrings[577] ?? StringTable.DecodeAndCache(577, 13942, 0);
		}

		public static string GetString578()
		{
			return StringTable.CachedStrings[578] ?? StringTable.DecodeAndCache(578, 13942, 0);
		}

		public static string GetString579()
		{
			return StringTable.CachedStrings[579] ?? StringTable.DecodeAndCache(579, 13942, 0);
		}

		public static string GetString580()
		{
			return StringTable.CachedStrings[580] ?? StringTable.DecodeAndCache(580, 13942, 0);
		}

		public static string GetString581()
		{
			return StringTable.CachedStrings[581] ?? StringTable.DecodeAndCache(581, 13942, 0);
		}

		public static string GetString582()
		{
			return StringTable.CachedStrings[582] ?? StringTable.DecodeAndCache(582, 13942, 0);
		}

		public static string GetString583()
		{
			return StringTable.CachedStrings[583] ?? StringTable.DecodeAndCache(583, 13942, 0);
		}

		public static string GetString584()
		{
			return StringTable.CachedStrings[584] ?? StringTable.DecodeAndCache(584, 13942, 0);
		}

		public static string GetString585()
		{
			return StringTable.CachedStrings[585] ?? StringTable.DecodeAndCache(585, 13942, 0);
		}

		public static string GetString586()
		{
			return StringTable.CachedStrings[586] ?? StringTable.DecodeAndCache(586, 13942, 0);
		}

		public static string GetString587()
		{
			return StringTable.CachedStrings[587] ?? StringTable.DecodeAndCache(587, 13942, 0);
		}

		public static string GetString588()
		{
			return StringTable.CachedStrings[588] ?? StringTable.DecodeAndCache(588, 13942, 0);
		}

		public static string GetString589()
		{
			return StringTable.CachedStrings[589] ?? StringTable.DecodeAndCache(589, 13942, 0);
		}

		public static string GetString590()
		{
			return StringTable.CachedStrings[590] ?? StringTable.DecodeAndCache(590, 13942, 0);
		}

		public static string GetString591()
		{
			return StringTable.CachedStrings[591] ?? StringTable.DecodeAndCache(591, 13942, 0);
		}

		public static string GetString592()
		{
			return StringTable.CachedStrings[592] ?? StringTable.DecodeAndCache(592, 13942, 0);
		}

		public static string GetString593()
		{
			return StringTable.CachedStrings[593] ?? StringTable.DecodeAndCache(593, 13942, 0);
		}

		public static string GetString594()
		{
			return StringTable.CachedStrings[594] ?? StringTable.DecodeAndCache(594, 13942, 0);
		}

		public static string GetString595()
		{
			return StringTable.CachedStrings[595] ?? StringTable.DecodeAndCache(595, 13942, 0);
		}

		public static string GetString596()
		{
			return StringTable.CachedStrings[596] ?? StringTable.DecodeAndCache(596, 13942, 0);
		}

		public static string GetString597()
		{
			return StringTable.CachedStrings[597] ?? StringTable.DecodeAndCache(597, 13942, 0);
		}

		public static string GetString598()
		{
			return StringTable.CachedStrings[598] ?? StringTable.DecodeAndCache(598, 13942, 0);
		}

		public static string GetString599()
		{
			return StringTable.CachedStrings[599] ?? StringTable.DecodeAndCache(599, 13942, 0);
		}

		public static string GetString600()
		{
			return StringTable.CachedStrings[600] ?? StringTable.DecodeAndCache(600, 13942, 0);
		}

		public static string GetString601()
		{
			return StringTable.CachedStrings[601] ?? StringTable.DecodeAndCache(601, 13942, 0);
		}

		public static string GetString602()
		{
			return StringTable.CachedStrings[602] ?? StringTable.DecodeAndCache(602, 13942, 0);
		}

		public static string GetString603()
		{
			return StringTable.CachedStrings[603] ?? StringTable.DecodeAndCache(603, 13942, 0);
		}

		public static string GetString604()
		{
			return StringTable.CachedStrings[604] ?? StringTable.DecodeAndCache(604, 13942, 0);
		}

		public static string GetString605()
		{
			return StringTable.CachedStrings[605] ?? StringTable.DecodeAndCache(605, 13942, 0);
		}

		public static string GetString606()
		{
			return StringTable.CachedStrings[606] ?? StringTable.DecodeAndCache(606, 13942, 0);
		}

		public static string GetString607()
		{
			return StringTable.CachedStrings[607] ?? StringTable.DecodeAndCache(607, 13942, 0);
		}

		public static string GetString608()
		{
			return StringTable.CachedStrings[608] ?? StringTable.DecodeAndCache(608, 13942, 0);
		}

		public static string GetString609()
		{
			return StringTable.CachedStrings[609] ?? StringTable.DecodeAndCache(609, 13942, 0);
		}

		public static string GetString610()
		{
			return StringTable.CachedStrings[610] ?? StringTable.DecodeAndCache(610, 13942, 0);
		}

		public static string GetString611()
		{
			return StringTable.CachedStrings[611] ?? StringTable.DecodeAndCache(611, 13942, 0);
		}

		public static string GetString612()
		{
			return StringTable.CachedStrings[612] ?? StringTable.DecodeAndCache(612, 13942, 0);
		}

		public static string GetString613()
		{
			return StringTable.CachedStrings[613] ?? StringTable.DecodeAndCache(613, 13942, 0);
		}

		public static string GetString614()
		{
			return StringTable.CachedStrings[614] ?? StringTable.DecodeAndCache(614, 13942, 0);
		}

		public static string GetString615()
		{
			return StringTable.CachedStrings[615] ?? StringTable.DecodeAndCache(615, 13942, 0);
		}

		public static string GetString616()
		{
			return StringTable.CachedStrings[616] ?? StringTable.DecodeAndCache(616, 13942, 0);
		}

		public static string GetString617()
		{
			return StringTable.CachedStrings[617] ?? StringTable.DecodeAndCache(617, 13942, 0);
		}

		public static string GetString618()
		{
			return StringTable.CachedStrings[618] ?? StringTable.DecodeAndCache(618, 13942, 0);
		}

		public static string GetString619()
		{
			return StringTable.CachedStrings[619] ?? StringTable.DecodeAndCache(619, 13942, 0);
		}

		public static string GetString620()
		{
			return StringTable.CachedStrings[620] ?? StringTable.DecodeAndCache(620, 13942, 0);
		}

		public static string GetString621()
		{
			return StringTable.CachedStrings[621] ?? StringTable.DecodeAndCache(621, 13942, 0);
		}

		public static string GetString622()
		{
			return StringTable.CachedStrings[622] ?? StringTable.DecodeAndCache(622, 13942, 0);
		}

		public static string GetString623()
		{
			return StringTable.CachedStrings[623] ?? StringTable.DecodeAndCache(623, 13942, 0);
		}

		public static string GetString624()
		{
			return StringTable.CachedStrings[624] ?? StringTable.DecodeAndCache(624, 13942, 0);
		}

		public static string GetString625()
		{
			return StringTable.CachedStrings[625] ?? StringTable.DecodeAndCache(625, 13942, 0);
		}

		public static string GetString626()
		{
			return StringTable.CachedStrings[626] ?? StringTable.DecodeAndCache(626, 13942, 0);
		}

		public static string GetString627()
		{
			return StringTable.CachedStrings[627] ?? StringTable.DecodeAndCache(627, 13942, 0);
		}

		public static string GetString687()
		{
			return StringTable.CachedStrings[687] ?? StringTable.DecodeAndCache(687, 13942, 0);
		}

		public static string GetString688()
		{
			return StringTable.CachedStrings[688] ?? StringTable.DecodeAndCache(688, 13942, 0);
		}

		public static string GetString689()
		{
			return StringTable.CachedStrings[689] ?? StringTable.DecodeAndCache(689, 13942, 0);
		}

		public static string GetString690()
		{
			return StringTable.CachedStrings[690] ?? StringTable.DecodeAndCache(690, 13942, 0);
		}

		public static string GetString691()
		{
			return StringTable.CachedStrings[691] ?? StringTable.DecodeAndCache(691, 13942, 0);
		}

		public static string GetString692()
		{
			return StringTable.CachedStrings[692] ?? StringTable.DecodeAndCache(692, 13942, 0);
		}

		public static string GetString693()
		{
			return StringTable.CachedStrings[693] ?? StringTable.DecodeAndCache(693, 13942, 0);
		}

		public static string GetString694()
		{
			return StringTable.CachedStrings[694] ?? StringTable.DecodeAndCache(694, 13942, 0);
		}

		public static string GetString695()
		{
			return StringTable.CachedStrings[695] ?? StringTable.DecodeAndCache(695, 13942, 0);
		}

		public static string GetString696()
		{
			return StringTable.CachedStrings[696] ?? StringTable.DecodeAndCache(696, 13942, 0);
		}

		public static string GetString697()
		{
			return StringTable.CachedStrings[697] ?? StringTable.DecodeAndCache(697, 13942, 0);
		}

		public static string GetString698()
		{
			return StringTable.CachedStrings[698] ?? StringTable.DecodeAndCache(698, 13942, 0);
		}

		public static string GetString699()
		{
			return StringTable.CachedStrings[699] ?? StringTable.DecodeAndCache(699, 13942, 0);
		}

		public static string GetString700()
		{
			return StringTable.CachedStrings[700] ?? StringTable.DecodeAndCache(700, 13942, 0);
		}

		public static string GetString701()
		{
			return StringTable.CachedStrings[701] ?? StringTable.DecodeAndCache(701, 13942, 0);
		}

		public static string GetString702()
		{
			return StringTable.CachedStrings[702] ?? StringTable.DecodeAndCache(702, 13942, 0);
		}

		public static string GetString703()
		{
			return StringTable.CachedStrings[703] ?? StringTable.DecodeAndCache(703, 13942, 0);
		}

		public static string GetString704()
		{
			return StringTable.CachedStrings[704] ?? StringTable.DecodeAndCache(704, 13942, 0);
		}

		public static string GetString705()
		{
			return StringTable.CachedStrings[705] ?? StringTable.DecodeAndCache(705, 13942, 0);
		}

		public static string GetString706()
		{
			return StringTable.CachedStrings[706] ?? StringTable.DecodeAndCache(706, 13942, 0);
		}

		public static string GetString707()
		{
			return StringTable.CachedStrings[707] ?? StringTable.DecodeAndCache(707, 13942, 0);
		}

		public static string GetString708()
		{
			return StringTable.CachedStrings[708] ?? StringTable.DecodeAndCache(708, 13942, 0);
		}

		public static string GetString709()
		{
			return StringTable.CachedStrings[709] ?? StringTable.DecodeAndCache(709, 13942, 0);
		}

		public static string GetString710()
		{
			return StringTable.CachedStrings[710] ?? StringTable.DecodeAndCache(710, 13942, 0);
		}

		public static string GetString711()
		{
			return StringTable.CachedStrings[711] ?? StringTable.DecodeAndCache(711, 13942, 0);
		}

		public static string GetString712()
		{
			return StringTable.CachedStrings[712] ?? StringTable.DecodeAndCache(712, 13942, 0);
		}

		public static string GetString713()
		{
			return StringTable.CachedStrings[713] ?? StringTable.DecodeAndCache(713, 13942, 0);
		}

		public static string GetString714()
		{
			return StringTable.CachedStrings[714] ?? StringTable.DecodeAndCache(714, 13942, 0);
		}

		public static string GetString715()
		{
			return StringTable.CachedStrings[715] ?? StringTable.DecodeAndCache(715, 13942, 0);
		}

		public static string GetString716()
		{
			return StringTable.CachedStrings[716] ?? StringTable.DecodeAndCache(716, 13942, 0);
		}

		public static string GetString717()
		{
			return StringTable.CachedStrings[717] ?? StringTable.DecodeAndCache(717, 13942, 0);
		}

		public static string GetString718()
		{
			return StringTable.CachedStrings[718] ?? StringTable.DecodeAndCache(718, 13942, 0);
		}

		public static string GetString719()
		{
			return StringTable.CachedStrings[719] ?? StringTable.DecodeAndCache(719, 13942, 0);
		}

		public static string GetString720()
		{
			return StringTable.CachedStrings[720] ?? StringTable.DecodeAndCache(720, 13942, 0);
		}

		public static string GetString721()
		{
			return StringTable.CachedStrings[721] ?? StringTable.DecodeAndCache(721, 13942, 0);
		}

		public static string GetString722()
		{
			return StringTable.CachedStrings[722] ?? StringTable.DecodeAndCache(722, 13942, 0);
		}

		public static string GetString723()
		{
			return StringTable.CachedStrings[723] ?? StringTable.DecodeAndCache(723, 13942, 0);
		}

		public static string GetString724()
		{
			return StringTable.CachedStrings[724] ?? StringTable.DecodeAndCache(724, 13942, 0);
		}

		public static string GetString725()
		{
			return StringTable.CachedStrings[725] ?? StringTable.DecodeAndCache(725, 13942, 0);
		}

		public static string GetString726()
		{
			return StringTable.CachedStrings[726] ?? StringTable.DecodeAndCache(726, 13942, 0);
		}

		public static string GetString727()
		{
			return StringTable.CachedStrings[727] ?? StringTable.DecodeAndCache(727, 13942, 0);
		}

		public static string GetString728()
		{
			return StringTable.CachedStrings[728] ?? StringTable.DecodeAndCache(728, 13942, 0);
		}

		public static string GetString729()
		{
			return StringTable.CachedStrings[729] ?? StringTable.DecodeAndCache(729, 13942, 0);
		}

		public static string GetString730()
		{
			return StringTable.CachedStrings[730] ?? StringTable.DecodeAndCache(730, 13942, 0);
		}

		public static string GetString731()
		{
			return StringTable.CachedStrings[731] ?? StringTable.DecodeAndCache(731, 13942, 0);
		}

		public static string GetString732()
		{
			return StringTable.CachedStrings[732] ?? StringTable.DecodeAndCache(732, 13942, 0);
		}

		public static string GetString824()
		{
			return StringTable.CachedStrings[824] ?? StringTable.DecodeAndCache(824, 13942, 0);
		}

		public static string GetString832()
		{
			return StringTable.CachedStrings[832] ?? StringTable.DecodeAndCache(832, 13942, 0);
		}

		public static string GetString833()
		{
			return StringTable.CachedStrings[833] ?? StringTable.DecodeAndCache(833, 13942, 0);
		}

		public static string GetString834()
		{
			return StringTable.CachedStrings[834] ?? StringTable.DecodeAndCache(834, 13942, 0);
		}

		public static string GetString835()
		{
			return StringTable.CachedStrings[835] ?? StringTable.DecodeAndCache(835, 13942, 0);
		}

		public static string GetString836()
		{
			return StringTable.CachedStrings[836] ?? StringTable.DecodeAndCache(836, 13942, 0);
		}

		public static string GetString837()
		{
			return StringTable.CachedStrings[837] ?? StringTable.DecodeAndCache(837, 13942, 0);
		}

		public static string GetString838()
		{
			return StringTable.CachedStrings[838] ?? StringTable.DecodeAndCache(838, 13942, 0);
		}

		public static string GetString839()
		{
			return StringTable.CachedStrings[839] ?? StringTable.DecodeAndCache(839, 13942, 0);
		}

		public static string GetString840()
		{
			return StringTable.CachedStrings[840] ?? StringTable.DecodeAndCache(840, 13942, 0);
		}

		public static string GetString841()
		{
			return StringTable.CachedStrings[841] ?? StringTable.DecodeAndCache(841, 13942, 0);
		}

		public static string GetString842()
		{
			return StringTable.CachedStrings[842] ?? StringTable.DecodeAndCache(842, 13942, 0);
		}

		public static string GetString843()
		{
			return StringTable.CachedStrings[843] ?? StringTable.DecodeAndCache(843, 13942, 0);
		}

		public static string GetString844()
		{
			return StringTable.CachedStrings[844] ?? StringTable.DecodeAndCache(844, 13942, 0);
		}

		public static string GetString845()
		{
			return StringTable.CachedStrings[845] ?? StringTable.DecodeAndCache(845, 13942, 0);
		}

		public static string GetString846()
		{
			return StringTable.CachedStrings[846] ?? StringTable.DecodeAndCache(846, 13942, 0);
		}

		public static string GetString847()
		{
			return StringTable.CachedStrings[847] ?? StringTable.DecodeAndCache(847, 13942, 0);
		}

		public static string GetString848()
		{
			return StringTable.CachedStrings[848] ?? StringTable.DecodeAndCache(848, 13942, 0);
		}

		public static string GetString849()
		{
			return StringTable.CachedStrings[849] ?? StringTable.DecodeAndCache(849, 13942, 0);
		}

		public static string GetString850()
		{
			return StringTable.CachedStrings[850] ?? StringTable.DecodeAndCache(850, 13942, 0);
		}

		public static string GetString851()
		{
			return StringTable.CachedStrings[851] ?? StringTable.DecodeAndCache(851, 13942, 0);
		}

		public static string GetString852()
		{
			return StringTable.CachedStrings[852] ?? StringTable.DecodeAndCache(852, 13942, 0);
		}

		public static string GetString853()
		{
			return StringTable.CachedStrings[853] ?? StringTable.DecodeAndCache(853, 13942, 0);
		}

		public static string GetString854()
		{
			return StringTable.CachedStrings[854] ?? StringTable.DecodeAndCache(854, 13942, 0);
		}

		public static string GetString855()
		{
			return StringTable.CachedStrings[855] ?? StringTable.DecodeAndCache(855, 13942, 0);
		}

		public static string GetString856()
		{
			return StringTable.CachedStrings[856] ?? StringTable.DecodeAndCache(856, 13942, 0);
		}

		public static string GetString857()
		{
			return StringTable.CachedStrings[857] ?? StringTable.DecodeAndCache(857, 13942, 0);
		}

		public static string GetString858()
		{
			return StringTable.CachedStrings[858] ?? StringTable.DecodeAndCache(858, 13942, 0);
		}

		public static string GetString859()
		{
			return StringTable.CachedStrings[859] ?? StringTable.DecodeAndCache(859, 13942, 0);
		}

		public static string GetString860()
		{
			return StringTable.CachedStrings[860] ?? StringTable.DecodeAndCache(860, 13942, 0);
		}

		public static string GetString861()
		{
			return StringTable.CachedStrings[861] ?? StringTable.DecodeAndCache(861, 13942, 0);
		}

		public static string GetString862()
		{
			return StringTable.CachedStrings[862] ?? StringTable.DecodeAndCache(862, 13942, 0);
		}

		public static string GetString863()
		{
			return StringTable.CachedStrings[863] ?? StringTable.DecodeAndCache(863, 13942, 0);
		}

		public static string GetString864()
		{
			return StringTable.CachedStrings[864] ?? StringTable.DecodeAndCache(864, 13942, 0);
		}

		public static string GetString865()
		{
			return StringTable.CachedStrings[865] ?? StringTable.DecodeAndCache(865, 13942, 0);
		}

		public static string GetString866()
		{
			return StringTable.CachedStrings[866] ?? StringTable.DecodeAndCache(866, 13942, 0);
		}

		public static string GetString867()
		{
			return StringTable.CachedStrings[867] ?? StringTable.DecodeAndCache(867, 13942, 0);
		}

		public static string GetString868()
		{
			return StringTable.CachedStrings[868] ?? StringTable.DecodeAndCache(868, 13942, 0);
		}

		public static string GetString869()
		{
			return StringTable.CachedStrings[869] ?? StringTable.DecodeAndCache(869, 13942, 0);
		}

		public static string GetString870()
		{
			return StringTable.CachedStrings[870] ?? StringTable.DecodeAndCache(870, 13942, 0);
		}

		public static string GetString871()
		{
			return StringTable.CachedStrings[871] ?? StringTable.DecodeAndCache(871, 13942, 0);
		}

		public static string GetString872()
		{
			return StringTable.CachedStrings[872] ?? StringTable.DecodeAndCache(872, 13942, 0);
		}

		public static string GetString873()
		{
			return StringTable.CachedStrings[873] ?? StringTable.DecodeAndCache(873, 13942, 0);
		}

		public static string GetString874()
		{
			return StringTable.CachedStrings[874] ?? StringTable.DecodeAndCache(874, 13942, 0);
		}

		public static string GetString875()
		{
			return StringTable.CachedStrings[875] ?? StringTable.DecodeAndCache(875, 13942, 0);
		}

		public static string GetString876()
		{
			return StringTable.CachedStrings[876] ?? StringTable.DecodeAndCache(876, 13942, 0);
		}

		public static string GetString877()
		{
			return StringTable.CachedStrings[877] ?? StringTable.DecodeAndCache(877, 13942, 0);
		}

		public static string GetString878()
		{
			return StringTable.CachedStrings[878] ?? StringTable.DecodeAndCache(878, 13942, 0);
		}

		public static string GetString879()
		{
			return StringTable.CachedStrings[879] ?? StringTable.DecodeAndCache(879, 13942, 0);
		}

		public static string GetString880()
		{
			return StringTable.CachedStrings[880] ?? StringTable.DecodeAndCache(880, 13942, 0);
		}

		public static string GetString881()
		{
			return StringTable.CachedStrings[881] ?? StringTable.DecodeAndCache(881, 13942, 0);
		}

		public static string GetString882()
		{
			return StringTable.CachedStrings[882] ?? StringTable.DecodeAndCache(882, 13942, 0);
		}

		public static string GetString883()
		{
			return StringTable.CachedStrings[883] ?? StringTable.DecodeAndCache(883, 13942, 0);
		}

		public static string GetString884()
		{
			return StringTable.CachedStrings[884] ?? StringTable.DecodeAndCache(884, 13942, 0);
		}

		public static string GetString885()
		{
			return StringTable.CachedStrings[885] ?? StringTable.DecodeAndCache(885, 13942, 0);
		}

		public static string GetString886()
		{
			return StringTable.CachedStrings[886] ?? StringTable.DecodeAndCache(886, 13942, 0);
		}

		public static string GetString887()
		{
			return StringTable.CachedStrings[887] ?? StringTable.DecodeAndCache(887, 13942, 0);
		}

		public static string GetString888()
		{
			return StringTable.CachedStrings[888] ?? StringTable.DecodeAndCache(888, 13942, 0);
		}

		public static string GetString889()
		{
			return StringTable.CachedStrings[889] ?? StringTable.DecodeAndCache(889, 13942, 0);
		}

		public static string GetString890()
		{
			return StringTable.CachedStrings[890] ?? StringTable.DecodeAndCache(890, 13942, 0);
		}

		public static string GetString891()
		{
			return StringTable.CachedStrings[891] ?? StringTable.DecodeAndCache(891, 13942, 0);
		}

		public static string GetString892()
		{
			return StringTable.CachedStrings[892] ?? StringTable.DecodeAndCache(892, 13942, 0);
		}

		public static string GetString893()
		{
			return StringTable.CachedStrings[893] ?? StringTable.DecodeAndCache(893, 13942, 0);
		}

		public static string GetString894()
		{
			return StringTable.CachedStrings[894] ?? StringTable.DecodeAndCache(894, 13942, 0);
		}

		public static string GetString895()
		{
			return StringTable.CachedStrings[895] ?? StringTable.DecodeAndCache(895, 13942, 0);
		}

		public static string GetString896()
		{
			return StringTable.CachedStrings[896] ?? StringTable.DecodeAndCache(896, 13942, 0);
		}

		public static string GetString897()
		{
			return StringTable.CachedStrings[897] ?? StringTable.DecodeAndCache(897, 13942, 0);
		}

		public static string GetString898()
		{
			return StringTable.CachedStrings[898] ?? StringTable.DecodeAndCache(898, 13942, 0);
		}

		public static string GetString899()
		{
			return StringTable.CachedStrings[899] ?? StringTable.DecodeAndCache(899, 13942, 0);
		}

		public static string GetString900()
		{
			return StringTable.CachedStrings[900] ?? StringTable.DecodeAndCache(900, 13942, 0);
		}

		public static string GetString901()
		{
			return StringTable.CachedStrings[901] ?? StringTable.DecodeAndCache(901, 13942, 0);
		}

		public static string GetString902()
		{
			return StringTable.CachedStrings[902] ?? StringTable.DecodeAndCache(902, 13942, 0);
		}

		public static string GetString903()
		{
			return StringTable.CachedStrings[903] ?? StringTable.DecodeAndCache(903, 13942, 0);
		}

		public static string GetString904()
		{
			return StringTable.CachedStrings[904] ?? StringTable.DecodeAndCache(904, 13942, 0);
		}

		public static string GetString905()
		{
			return StringTable.CachedStrings[905] ?? StringTable.DecodeAndCache(905, 13942, 0);
		}

		public static string GetString906()
		{
			return StringTable.CachedStrings[906] ?? StringTable.DecodeAndCache(906, 13942, 0);
		}

		public static string GetString907()
		{
			return StringTable.CachedStrings[907] ?? StringTable.DecodeAndCache(907, 13942, 0);
		}

		public static string GetString908()
		{
			return StringTable.CachedStrings[908] ?? StringTable.DecodeAndCache(908, 13942, 0);
		}

		public static string GetString909()
		{
			return StringTable.CachedStrings[909] ?? StringTable.DecodeAndCache(909, 13942, 0);
		}

		public static string GetString910()
		{
			return StringTable.CachedStrings[910] ?? StringTable.DecodeAndCache(910, 13942, 0);
		}

		public static string GetString911()
		{
			return StringTable.CachedStrings[911] ?? StringTable.DecodeAndCache(911, 13942, 0);
		}

		public static string GetString912()
		{
			return StringTable.CachedStrings[912] ?? StringTable.DecodeAndCache(912, 13942, 0);
		}

		public static string GetString913()
		{
			return StringTable.CachedStrings[913] ?? StringTable.DecodeAndCache(913, 13942, 0);
		}

		public static string GetString956()
		{
			return StringTable.CachedStrings[956] ?? StringTable.DecodeAndCache(956, 13942, 0);
		}

		public static string GetString957()
		{
			return StringTable.CachedStrings[957] ?? StringTable.DecodeAndCache(957, 13942, 0);
		}

		public static string GetString958()
		{
			return StringTable.CachedStrings[958] ?? StringTable.DecodeAndCache(958, 13942, 0);
		}

		public static string GetString959()
		{
			return StringTable.CachedStrings[959] ?? StringTable.DecodeAndCache(959, 13942, 0);
		}

		public static string GetString960()
		{
			return StringTable.CachedStrings[960] ?? StringTable.DecodeAndCache(960, 13942, 0);
		}

		public static string GetString961()
		{
			return StringTable.CachedStrings[961] ?? StringTable.DecodeAndCache(961, 13942, 0);
		}

		public static string GetString962()
		{
			return StringTable.CachedStrings[962] ?? StringTable.DecodeAndCache(962, 13942, 0);
		}
	}
}
