/*
 * Reads, edits and writes TAP files held in ASN.1 BER. Decode turns a file's bytes into a tree of
 * Element objects, To_Text and From_Text convert primitive values by the kind found in the
 * identifier table, and Encode writes a tree back out with fresh lengths. The single-file editor
 * builds TreeView nodes whose Tag holds "tag,start,end". It decodes those byte ranges again on
 * demand and keeps edits as a list of Changes keyed by an element's start offset, which are
 * applied only when Save reads the source file again. The mass-file helpers work on a decoded tree
 * directly: they replace values, recompute the audit block, split call events across files and
 * build notification files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BulkTap3
{
    /// <summary>
    /// All members are static, and the static constructor fills keys from indentefiers_Tree before
    /// any member runs, so Name, To_Text and From_Text always see the whole table.
    /// </summary>
    public class functions
    {
        /// <summary>
        /// One pending edit in the single-file editor. The shown code reads only type and
        /// identifer_start: type 0 sets New_Value and type 1 removes the element. identifer_start
        /// must equal the element's Start byte offset, since that is the only way edits are matched
        /// to elements.
        /// </summary>
        public struct Changes
        {
            public int identifer;
            public int identifer_start;
            public int identifer_end;
            public int type;
            public bool Parent;
            public int Node_index;
            public int Parent_Name;
            public string New_Value;
        }

        /// <summary>
        /// One row of indentefiers_Tree: the element name, its tag number, and a one-letter kind
        /// that selects the text conversion in To_Text and From_Text.
        /// </summary>
        public struct Identifier
        {
            public string cidentifier;
            public int ckey;
            public char kind;
        }

        // One TAP element: Value for a primitive one, Items for a constructed one; Start and End are byte offsets in its file.
        public class Element
        {
            /// <summary>
            /// Start is the offset of the element's first identifier byte and End is the offset
            /// just past its contents, so decoding the file from Start to End yields this element
            /// again; the tree nodes rely on this.
            /// </summary>
            public int Tag, Start, End;
            /// <summary>
            /// Set by Decode only for primitive elements; it stays null when Items is set.
            /// </summary>
            public byte[] Value;
            /// <summary>
            /// A non-null value marks a constructed element; Encode, Branch, Holds and Apply test
            /// Items == null, not Value, to tell the two apart.
            /// </summary>
            public List<Element> Items;
        }

        // TD.57 3.12 identifiers: name, [APPLICATION] tag, kind (S constructed, I INTEGER, B BCDString,
        // H HexString or OCTET-STRING, A AsciiString or NumberString).
        public static Identifier[] indentefiers_Tree = Array.ConvertAll((
            "AccessPointNameNI 261 A,AccessPointNameOI 262 A,AccountingInfo 5 S,ActualDeliveryTimeStamp 302 S," +
            "AdvisedCharge 349 I,AdvisedChargeCurrency 348 A,AdvisedChargeInformation 351 S,AgeOfLocation 396 I," +
            "AuditControlInfo 15 S,BasicService 36 S,BasicServiceCode 426 S,BasicServiceCodeList 37 S," +
            "BasicServiceUsed 39 S,BasicServiceUsedList 38 S,BatchControlInfo 4 S,BearerServiceCode 40 H," +
            "CallEventDetailList 3 S,CallEventDetailsCount 43 I,CallEventStartTimeStamp 44 S,CallOriginator 41 S," +
            "CallReference 45 H,CallTypeGroup 258 S,CallTypeLevel1 259 I,CallTypeLevel2 255 I,CallTypeLevel3 256 I," +
            "CalledNumber 407 B,CalledPlace 42 A,CalledRegion 46 A,CallingNumber 405 B,CamelDestinationNumber 404 B," +
            "CamelInvocationFee 422 I,CamelServiceKey 55 I,CamelServiceLevel 56 I,CamelServiceUsed 57 S," +
            "CauseForTerm 58 I,CellId 59 I,Charge 62 I,ChargeDetail 63 S,ChargeDetailList 64 S," +
            "ChargeDetailTimeStamp 410 S,ChargeInformation 69 S,ChargeInformationList 70 S," +
            "ChargeRefundIndicator 344 I,ChargeType 71 A,ChargeableSubscriber 427 S,ChargeableUnits 65 I," +
            "ChargedItem 66 A,ChargedParty 436 S,ChargedPartyEquipment 323 S,ChargedPartyHomeIdList 314 S," +
            "ChargedPartyHomeIdentification 313 S,ChargedPartyIdList 310 S,ChargedPartyIdType 305 I," +
            "ChargedPartyIdentification 309 S,ChargedPartyIdentifier 287 A,ChargedPartyInformation 324 S," +
            "ChargedPartyLocation 320 S,ChargedPartyLocationList 321 S,ChargedPartyStatus 67 I,ChargedUnits 68 I," +
            "ChargingId 72 I,ChargingPoint 73 A,ChargingTimeStamp 74 S,ClirIndicator 75 I,Commission 350 I," +
            "CompletionTimeStamp 76 S,ContentChargingPoint 345 I,ContentProvider 327 S,ContentProviderIdList 328 S," +
            "ContentProviderIdType 291 I,ContentProviderIdentifier 292 A,ContentProviderName 334 A," +
            "ContentServiceUsed 352 S,ContentServiceUsedList 285 S,ContentTransaction 17 S," +
            "ContentTransactionBasicInfo 304 S,ContentTransactionCode 336 I,ContentTransactionType 337 I," +
            "CseInformation 79 H,CurrencyConversion 106 S,CurrencyConversionList 80 S,CustomerIdType 363 I," +
            "CustomerIdentifier 364 A,DataVolumeIncoming 250 I,DataVolumeOutgoing 251 I," +
            "DefaultCallHandlingIndicator 87 I,DepositTimeStamp 88 S,Destination 89 S,DestinationNetwork 90 A," +
            "DialledDigits 279 A,Discount 412 I,DiscountApplied 428 S,DiscountCode 91 I,DiscountInformation 96 S," +
            "DiscountRate 92 I,DiscountableAmount 423 I,Discounting 94 S,DiscountingList 95 S," +
            "DistanceChargeBandCode 98 A,EarliestCallTimeStamp 101 S,ElementId 437 A,ElementType 438 I," +
            "EquipmentId 290 A,EquipmentIdType 322 I,Esn 103 A,EventReference 435 A,ExchangeRate 104 I," +
            "ExchangeRateCode 105 I,FileAvailableTimeStamp 107 S,FileCreationTimeStamp 108 S," +
            "FileSequenceNumber 109 A,FileTypeIndicator 110 A,FixedDiscountValue 411 I,Fnur 111 I," +
            "GeographicalLocation 113 S,GprsBasicCallInformation 114 S,GprsCall 14 S,GprsChargeableSubscriber 115 S," +
            "GprsDestination 116 S,GprsLocationInformation 117 S,GprsNetworkLocation 118 S,GprsServiceUsed 121 S," +
            "GsmChargeableSubscriber 286 S,GuaranteedBitRate 420 H,HSCSDIndicator 424 A,HomeBid 122 A," +
            "HomeIdType 311 I,HomeIdentifier 288 A,HomeLocationDescription 413 A,HomeLocationInformation 123 S," +
            "HorizontalAccuracyDelivered 392 I,HorizontalAccuracyRequested 385 I,IMSSignallingContext 418 I," +
            "ISPList 378 S,Imei 128 B,ImeiOrEsn 429 S,Imsi 129 B,InternetServiceProvider 329 S," +
            "InternetServiceProviderIdList 330 S,IspIdType 293 I,IspIdentifier 294 A,LCSQosDelivered 390 S," +
            "LCSQosRequested 383 S,LCSRequestTimestamp 384 S,LCSSPIdentification 375 S,LCSSPIdentificationList 374 S," +
            "LCSSPInformation 373 S,LCSTransactionStatus 391 I,LatestCallTimeStamp 133 S,LocalCurrency 135 A," +
            "LocalTimeStamp 16 A,LocationArea 136 I,LocationIdType 315 I,LocationIdentifier 289 A," +
            "LocationInformation 138 S,LocationService 297 S,LocationServiceUsage 382 S,MaximumBitRate 421 H," +
            "Mdn 253 A,MessageDescription 142 A,MessageDescriptionCode 141 I,MessageDescriptionInfoList 8 S," +
            "MessageDescriptionInformation 143 S,MessageStatus 144 I,MessageType 145 I,MessagingEvent 433 S," +
            "MessagingEventService 439 I,Min 146 A,MinChargeableSubscriber 254 S,MoBasicCallInformation 147 S," +
            "MobileOriginatedCall 9 S,MobileSession 434 S,MobileSessionService 440 I,MobileTerminatedCall 10 S," +
            "Msisdn 152 B,MtBasicCallInformation 153 S,Network 332 S,NetworkAccessIdentifier 417 A," +
            "NetworkElement 441 S,NetworkElementList 442 S,NetworkIdType 331 I,NetworkIdentifier 295 A," +
            "NetworkInfo 6 S,NetworkInitPDPContext 245 I,NetworkList 333 S,NetworkLocation 156 S," +
            "NonChargedNumber 402 A,NonChargedParty 443 S,NonChargedPartyNumber 444 B,NonChargedPublicUserId 445 A," +
            "Notification 2 S,NumberOfDecimalPlaces 159 I,ObjectType 281 I,OperatorSpecInfoList 162 S," +
            "OperatorSpecInformation 163 A,OrderPlacedTimeStamp 300 S,OriginatingNetwork 164 A," +
            "PDPContextStartTimestamp 260 S,PacketDataProtocolAddress 165 A,PaidIndicator 346 I," +
            "PartialTypeIndicator 166 A,PaymentMethod 347 I,PdpAddress 167 A,PlmnId 169 A,PositioningMethod 395 I," +
            "PriorityCode 170 I,PublicUserId 446 A,RapFileSequenceNumber 181 A,RecEntityCode 184 I," +
            "RecEntityCodeList 185 S,RecEntityId 400 A,RecEntityInfoList 188 S,RecEntityInformation 183 S," +
            "RecEntityType 186 I,Recipient 182 A,ReleaseVersionNumber 189 I,RequestedDeliveryTimeStamp 301 S," +
            "ResponseTime 394 I,ResponseTimeCategory 387 I,SMSDestinationNumber 419 A,SMSOriginator 425 A," +
            "ScuBasicInformation 191 S,ScuChargeType 192 S,ScuChargeableSubscriber 430 S,ScuTimeStamps 193 S," +
            "Sender 196 A,ServiceCentreUsage 12 S,ServiceStartTimestamp 447 S,ServingBid 198 A," +
            "ServingLocationDescription 414 A,ServingNetwork 195 A,ServingPartiesInformation 335 S," +
            "SessionChargeInfoList 448 S,SessionChargeInformation 449 S,SimChargeableSubscriber 199 S," +
            "SimToolkitIndicator 200 A,SpecificationVersionNumber 201 I,SsParameters 204 A," +
            "SupplServiceActionCode 208 I,SupplServiceCode 209 H,SupplServiceEvent 11 S,SupplServiceUsed 206 S," +
            "TapCurrency 210 A,TapDecimalPlaces 244 I,TaxCode 212 I,TaxIndicator 432 A,TaxInformation 213 S," +
            "TaxInformationList 214 S,TaxRate 215 A,TaxType 217 A,TaxValue 397 I,TaxableAmount 398 I,Taxation 216 S," +
            "TaxationList 211 S,TeleServiceCode 218 H,ThirdPartyInformation 219 S,ThirdPartyNumber 403 B," +
            "ThreeGcamelDestination 431 S,TotalAdvisedCharge 356 I,TotalAdvisedChargeRefund 357 I," +
            "TotalAdvisedChargeValue 360 S,TotalAdvisedChargeValueList 361 S,TotalCallEventDuration 223 I," +
            "TotalCharge 415 I,TotalChargeRefund 355 I,TotalCommission 358 I,TotalCommissionRefund 359 I," +
            "TotalDataVolume 343 I,TotalDiscountRefund 354 I,TotalDiscountValue 225 I,TotalTaxRefund 353 I," +
            "TotalTaxValue 226 I,TotalTransactionDuration 416 I,TrackedCustomerEquipment 381 S," +
            "TrackedCustomerHomeId 377 S,TrackedCustomerHomeIdList 376 S,TrackedCustomerIdList 370 S," +
            "TrackedCustomerIdentification 372 S,TrackedCustomerInformation 367 S,TrackedCustomerLocList 379 S," +
            "TrackedCustomerLocation 380 S,TrackingCustomerEquipment 371 S,TrackingCustomerHomeId 366 S," +
            "TrackingCustomerHomeIdList 365 S,TrackingCustomerIdList 299 S,TrackingCustomerIdentification 362 S," +
            "TrackingCustomerInformation 298 S,TrackingCustomerLocList 368 S,TrackingCustomerLocation 369 S," +
            "TrackingFrequency 389 I,TrackingPeriod 388 I,TransactionAuthCode 342 A,TransactionDescriptionSupp 338 I," +
            "TransactionDetailDescription 339 A,TransactionIdentifier 341 A,TransactionShortDescription 340 A," +
            "TransactionStatus 303 I,TransferBatch 1 S,TransferCutOffTimeStamp 227 S,TransparencyIndicator 228 I," +
            "UserProtocolIndicator 280 I,UtcTimeOffset 231 A,UtcTimeOffsetCode 232 I,UtcTimeOffsetInfo 233 S," +
            "UtcTimeOffsetInfoList 234 S,VerticalAccuracyDelivered 393 I,VerticalAccuracyRequested 386 I").Split(','), entry =>
        {
            // Each entry reads "Name tag kind", so "CallReference 45 H" gives cidentifier
            // CallReference, ckey 45 and kind 'H'; a malformed entry would throw while the class
            // is first loaded.
            string[] part = entry.Split(' ');
            return new Identifier { cidentifier = part[0], ckey = int.Parse(part[1]), kind = part[2][0] };
        });

        /// <summary>
        /// Maps tag number to identifier. Tags missing from the table fall back to their bare
        /// number as the name and to hex as the text.
        /// </summary>
        private static Dictionary<int, Identifier> keys = new Dictionary<int, Identifier>();

        static functions()
        {
            // The indexer overwrites, so if a tag appeared twice the later entry would win.
            foreach (Identifier identifier in indentefiers_Tree) keys[identifier.ckey] = identifier;
        }

        /// <summary>
        /// Returns the table name, or the tag's decimal digits when the table has no entry, so
        /// unknown elements still get a label in the tree.
        /// </summary>
        public static string Name(int tag)
        {
            return keys.ContainsKey(tag) ? keys[tag].cidentifier : tag.ToString();
        }

        /// <summary>
        /// Linear, exact and case-sensitive match on the name. It returns 0 when nothing matches, a
        /// tag no table entry has, and Replace_Values also reads a parent_key of 0 as "whole tree".
        /// </summary>
        public static int Key(string name)
        {
            foreach (Identifier identifier in indentefiers_Tree)
                if (identifier.cidentifier == name) return identifier.ckey;
            return 0;
        }

        #region BER
        /// <summary>
        /// Parses BER elements back to back from pos up to end and recurses into constructed ones,
        /// so the list holds the top-level elements of that range only. Input that runs past data
        /// throws an index exception instead of returning a partial list.
        /// </summary>
        public static List<Element> Decode(byte[] data, int pos, int end)
        {
            List<Element> elements = new List<Element>();
            while (pos < end)
            {
                Element element = new Element { Start = pos };
                // Bit 0x20 of the identifier byte marks a constructed encoding. The class bits
                // (0xC0) are dropped, so only the tag number is kept and Encode later writes the
                // application class.
                bool constructed = (data[pos] & 0x20) != 0;
                // The low five bits are the tag number; the value 0x1F means the real number
                // follows in later bytes.
                element.Tag = data[pos++] & 0x1F;
                if (element.Tag == 0x1F)
                {
                    // High tag numbers are base-128 with the top bit set on every byte but the
                    // last: bytes 0x81 0x05 give (1 << 7) | 5 = 133.
                    element.Tag = 0;
                    do element.Tag = (element.Tag << 7) | (data[pos] & 0x7F);
                    while ((data[pos++] & 0x80) != 0);
                }
                // Short form: a first length byte below 0x80 is the length itself.
                int length = data[pos++];
                if ((length & 0x80) != 0)
                {
                    // Long form: the low seven bits count the big-endian length bytes that follow,
                    // so 0x82 0x01 0x2C gives 300.
                    int count = length & 0x7F;
                    for (length = 0; count > 0; count--) length = (length << 8) | data[pos++];
                }
                // End marks where this element's contents stop and the next sibling starts, and
                // pos jumps there whatever the recursion read.
                element.End = pos + length;
                // Children are decoded only within this element's own contents.
                if (constructed) element.Items = Decode(data, pos, element.End);
                else
                {
                    // Primitive contents are copied out, so later changes to Value never touch
                    // data.
                    element.Value = new byte[length];
                    Array.Copy(data, pos, element.Value, 0, length);
                }
                pos = element.End;
                elements.Add(element);
            }
            return elements;
        }

        /// <summary>
        /// Loads the whole file and returns its first top-level element, ignoring any bytes after
        /// it; an empty file throws because the list is empty.
        /// </summary>
        public static Element Read(string filename)
        {
            byte[] data = File.ReadAllBytes(filename);
            return Decode(data, 0, data.Length)[0];
        }

        /// <summary>
        /// Builds the BER bytes from the element's current Value or Items and recomputes every
        /// length on the way up, so edited or removed children come out with consistent lengths.
        /// The identifier always gets the application class, plus the constructed bit when Items is
        /// set.
        /// </summary>
        public static byte[] Encode(Element element)
        {
            // The body is built first because its length has to be known before the header can be
            // written.
            List<byte> body = new List<byte>();
            if (element.Items == null) body.AddRange(element.Value);
            else foreach (Element item in element.Items) body.AddRange(Encode(item));
            List<byte> head = new List<byte>();
            // Writes the tag number as base-128 bytes from the low end, inserting each at the
            // front; every byte except the last gets 0x80. Tag 0 still gives one byte because of
            // head.Count == 0.
            for (int tag = element.Tag; tag > 0 || head.Count == 0; tag >>= 7)
                head.Insert(0, (byte)((tag & 0x7F) | (head.Count > 0 ? 0x80 : 0)));
            // Numbers of 31 or more take the high-tag form, a 0x1F lead byte followed by the
            // base-128 bytes, so 133 gives 0x1F 0x81 0x05; smaller numbers fit in the single byte.
            if (element.Tag >= 0x1F) head.Insert(0, 0x1F);
            // 0x40 is the application class and 0x20 the constructed bit: primitive tag 16 becomes
            // 0x50, constructed tag 1 becomes 0x61, and the 0x1F lead of tag 133 becomes 0x5F.
            head[0] |= (byte)(element.Items == null ? 0x40 : 0x60);
            List<byte> length = new List<byte>();
            // Big-endian bytes of the body length with no leading zeros; the list is empty for a
            // length of 0.
            for (int n = body.Count; n > 0; n >>= 8) length.Insert(0, (byte)n);
            // Lengths under 128 take one byte. Longer ones take 0x80 plus the byte count, then
            // those bytes, so 300 gives 0x82 0x01 0x2C.
            if (body.Count < 0x80) head.Add((byte)body.Count);
            else
            {
                head.Add((byte)(0x80 | length.Count));
                head.AddRange(length);
            }
            head.AddRange(body);
            return head.ToArray();
        }

        /// <summary>
        /// Turns a primitive's bytes into editable text by its table kind. Tags missing from the
        /// table, and the H and S kinds, come out as uppercase hex.
        /// </summary>
        public static string To_Text(Element element)
        {
            byte[] value = element.Value;
            switch (keys.ContainsKey(element.Tag) ? keys[element.Tag].kind : 'H')
            {
                case 'I':
                    long number = value.Length > 0 && value[0] >= 0x80 ? -1 : 0;
                    foreach (byte b in value) number = (number << 8) | b;
                    return number.ToString();
                // B values show their hex digits in byte order, in lowercase, with trailing f
                // filler removed, so 0x12 0x34 0x5F gives "12345".
                case 'B': return BitConverter.ToString(value).Replace("-", "").ToLower().TrimEnd('f');
                // Encoding.ASCII turns bytes above 0x7F into '?'.
                case 'A': return Encoding.ASCII.GetString(value);
                default: return BitConverter.ToString(value).Replace("-", "");
            }
        }

        /// <summary>
        /// Converts text to bytes by the tag's table kind, and tags missing from the table are
        /// parsed as hex. Text that does not parse throws FormatException from long.Parse or
        /// Convert.ToByte.
        /// </summary>
        public static byte[] From_Text(int tag, string text)
        {
            switch (keys.ContainsKey(tag) ? keys[tag].kind : 'H')
            {
                case 'I':
                    List<byte> bytes = new List<byte>();
                    long number = long.Parse(text);
                    // Writes the shortest two's complement form by stopping once the rest is only
                    // sign bits that match the top bit already written. 200 gives 0x00 0xC8,
                    // because 0xC8 alone would read back as -56; -200 gives 0xFF 0x38; 0 gives a
                    // single 0x00.
                    do
                    {
                        bytes.Insert(0, (byte)number);
                        number >>= 8;
                    } while (!(number == 0 && bytes[0] < 0x80) && !(number == -1 && bytes[0] >= 0x80));
                    return bytes.ToArray();
                case 'A': return Encoding.ASCII.GetBytes(text);
                // Odd-length B text gets an F filler nibble so it fills whole bytes, matching the
                // f that To_Text trims. It then leaves the switch and uses the hex parse below,
                // like H and every other kind.
                case 'B': if (text.Length % 2 == 1) text += "F"; break;
            }
            // Two hex digits per byte, in order: "12345F" gives 0x12 0x34 0x5F.
            byte[] hex = new byte[text.Length / 2];
            for (int i = 0; i < hex.Length; i++) hex[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            return hex;
        }

        /// <summary>
        /// Yields the element, then every descendant depth first in file order. Iteration is lazy,
        /// so no Items list may be added to or removed from while a caller is still looping.
        /// </summary>
        public static IEnumerable<Element> All(Element element)
        {
            yield return element;
            if (element.Items != null)
                foreach (Element item in element.Items)
                    foreach (Element inner in All(item)) yield return inner;
        }

        /// <summary>
        /// Finds the first direct child with the tag, not a deeper descendant. It returns null for
        /// a null parent, a primitive parent or no match, which lets calls chain as in
        /// Set(Item(audit, 101), 16, ...).
        /// </summary>
        public static Element Item(Element parent, int tag)
        {
            return parent == null || parent.Items == null ? null : parent.Items.Find(item => item.Tag == tag);
        }

        /// <summary>
        /// Returns null when the child is missing, which Calc_Audit and Start_Time test before
        /// parsing.
        /// </summary>
        public static string Text(Element parent, int tag)
        {
            Element item = Item(parent, tag);
            return item == null ? null : To_Text(item);
        }

        /// <summary>
        /// Only changes a child that already exists; with a missing child or a null parent nothing
        /// happens, so no element is ever added.
        /// </summary>
        public static void Set(Element parent, int tag, string text)
        {
            Element item = Item(parent, tag);
            if (item != null) item.Value = From_Text(tag, text);
        }
        #endregion

        #region Individual file editor
        /// <summary>
        /// The node's Tag keeps "tag,start,end" as text. Branch_Tree and Find_by_identifier split
        /// it and decode that byte range from the file again, so the offsets only hold while the
        /// file on disk is unchanged.
        /// </summary>
        public static TreeNode Node(Element element)
        {
            return new TreeNode(Name(element.Tag)) { Tag = element.Tag + "," + element.Start + "," + element.End };
        }

        /// <summary>
        /// Builds the left tree with the root and its direct groups. Call events are listed only
        /// under tag 3 (CallEventDetailList in the table), and their contents wait for Branch_Tree.
        /// </summary>
        public static TreeNode Main_Tree(string filename)
        {
            Element top = Read(filename);
            TreeNode root = Node(top);
            foreach (Element group in top.Items)
            {
                TreeNode node = Node(group);
                root.Nodes.Add(node);
                if (group.Tag == 3)
                    foreach (Element call in group.Items) node.Nodes.Add(Node(call));
            }
            return root;
        }

        /// <summary>
        /// Reads the file again and decodes only the bytes between the start and end offsets in a
        /// node's Tag, which yields that node's element. Pending changes are then shown over the
        /// file's values.
        /// </summary>
        public static TreeNode Branch_Tree(string filename, string tag, List<Changes> changes)
        {
            string[] range = tag.Split(',');
            return Branch(Decode(File.ReadAllBytes(filename), int.Parse(range[1]), int.Parse(range[2]))[0], changes);
        }

        private static TreeNode Branch(Element element, List<Changes> changes)
        {
            TreeNode node = Node(element);
            // Leaf text reads "Name:        value", using the latest pending value when there is
            // one.
            if (element.Items == null) node.Text += ":        " + Value_Text(element, changes);
            else
                foreach (Element item in element.Items)
                    if (!Removed(item, changes)) node.Nodes.Add(Branch(item, changes));
            return node;
        }

        private static string Value_Text(Element element, List<Changes> changes)
        {
            // Uses the pending value if one exists, otherwise the value in the file.
            return Replaced(element, changes) ?? To_Text(element);
        }

        // The latest New_Value given to that element, or null.
        private static string Replaced(Element element, List<Changes> changes)
        {
            // The last match wins, so a second edit to the same element overrides the first;
            // elements are told apart only by their Start offset.
            int last = changes.FindLastIndex(change => change.type == 0 && change.identifer_start == element.Start);
            return last < 0 ? null : changes[last].New_Value;
        }

        private static bool Removed(Element element, List<Changes> changes)
        {
            // Any type 1 change with this Start removes the element, whatever other changes the
            // list holds for it.
            return changes.Exists(change => change.type == 1 && change.identifer_start == element.Start);
        }

        /// <summary>
        /// Depth-first search for an exact match on node Text, returning the first hit or null.
        /// Leaf nodes from Branch carry the value after the name, so a bare name matches only nodes
        /// whose Text is just the name.
        /// </summary>
        public static TreeNode FindNameInTreeView(TreeNode node, string name)
        {
            if (node.Text == name) return node;
            foreach (TreeNode child in node.Nodes)
            {
                TreeNode found = FindNameInTreeView(child, name);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Returns the direct children of parent whose byte range contains a primitive with tag key
        /// whose current text, pending or from the file, equals value. The file is read once and
        /// each child's range is decoded from it.
        /// </summary>
        public static TreeNode[] Find_by_identifier(TreeNode parent, int key, string value, string filename, List<Changes> changes)
        {
            byte[] data = File.ReadAllBytes(filename);
            List<TreeNode> found = new List<TreeNode>();
            foreach (TreeNode node in parent.Nodes)
            {
                string[] range = node.Tag.ToString().Split(',');
                if (Holds(Decode(data, int.Parse(range[1]), int.Parse(range[2])), key, value, changes)) found.Add(node);
            }
            return found.ToArray();
        }

        /// <summary>
        /// A removed element is skipped with everything inside it, so matches under removed nodes
        /// do not count.
        /// </summary>
        private static bool Holds(List<Element> elements, int key, string value, List<Changes> changes)
        {
            foreach (Element element in elements)
                if (!Removed(element, changes) && (element.Items == null
                    ? element.Tag == key && Value_Text(element, changes) == value
                    : Holds(element.Items, key, value, changes))) return true;
            return false;
        }

        /// <summary>
        /// Applies the changes to a new decode of filename, never to the tree nodes, then encodes
        /// the result to path. Since all bytes are read before writing, path may equal filename.
        /// </summary>
        public static void Save(string filename, string path, List<Changes> changes)
        {
            Element top = Read(filename);
            // Apply must run before Encode so that removed children drop out of the recomputed
            // lengths.
            Apply(top, changes);
            File.WriteAllBytes(path, Encode(top));
        }

        /// <summary>
        /// Removes marked children, then recurses into constructed ones or writes the pending value
        /// into primitives. The element passed in is never checked for removal or replacement
        /// itself.
        /// </summary>
        private static void Apply(Element element, List<Changes> changes)
        {
            // Removing first means no change is applied inside a removed subtree.
            element.Items.RemoveAll(item => Removed(item, changes));
            foreach (Element item in element.Items)
                if (item.Items != null) Apply(item, changes);
                else if (Replaced(item, changes) != null) item.Value = From_Text(item.Tag, Replaced(item, changes));
        }
        #endregion

        #region Mass files
        /// <summary>
        /// Writes a Notification (2) holding Sender, Recipient and FileSequenceNumber. It adds
        /// FileCreationTimeStamp, FileAvailableTimeStamp and TransferCutOffTimeStamp, which all use
        /// timestamp and the local UTC offset, then SpecificationVersionNumber and
        /// ReleaseVersionNumber, in that order.
        /// </summary>
        public static void Create_Notifications(string path, string sender, string recipient, string seq, string timestamp, string specVersion, string releaseVersion)
        {
            TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            // The offset is sign plus hhmm, such as +0530 or -0300; TimeSpan custom formatting
            // writes no sign, so it is added by hand.
            string utc = (offset < TimeSpan.Zero ? "-" : "+") + offset.ToString("hhmm");
            // Each value goes through From_Text, so the table kind decides its bytes;
            // SpecificationVersionNumber (201) is kind I, so specVersion must be an integer.
            Element Primitive(int tag, string text) => new Element { Tag = tag, Value = From_Text(tag, text) };
            // A timestamp group holds LocalTimeStamp (16) and then UtcTimeOffset (231).
            Element Stamp(int tag) => new Element { Tag = tag, Items = new List<Element> { Primitive(16, timestamp), Primitive(231, utc) } };
            Element notification = new Element
            {
                Tag = 2,
                Items = new List<Element> { Primitive(196, sender), Primitive(182, recipient), Primitive(109, seq),
                    Stamp(108), Stamp(107), Stamp(227), Primitive(201, specVersion), Primitive(189, releaseVersion) }
            };
            File.WriteAllBytes(path, Encode(notification));
        }

        /// <summary>
        /// Sets every primitive with tag key whose text equals find to replace. It searches below
        /// each element tagged parent_key, or the whole tree when parent_key is 0. Nested parents
        /// with the same tag get searched more than once, but a value changed the first time is set
        /// again only if its text still equals find.
        /// </summary>
        public static void Replace_Values(Element top, int key, int parent_key, string find, string replace)
        {
            foreach (Element parent in All(top))
                if (parent_key == 0 ? parent == top : parent.Tag == parent_key)
                    foreach (Element element in All(parent))
                        if (element.Tag == key && element.Items == null && To_Text(element) == find) element.Value = From_Text(key, replace);
        }

        /// <summary>
        /// Returns the first LocalTimeStamp (16) text under any CallEventStartTimeStamp (44) or
        /// ServiceStartTimestamp (447) in the call, searching depth first, or null when neither is
        /// there.
        /// </summary>
        private static string Start_Time(Element call)
        {
            foreach (Element element in All(call))
                if ((element.Tag == 44 || element.Tag == 447) && Text(element, 16) != null) return Text(element, 16);
            return null;
        }

        /// <summary>
        /// Recomputes AuditControlInfo (15) from the calls in CallEventDetailList (3): event count,
        /// total charge, total tax, and earliest and latest start time. Each value is written only
        /// where its field already exists, through Set.
        /// </summary>
        public static void Calc_Audit(Element top)
        {
            Element audit = Item(top, 15);
            List<Element> calls = Item(top, 3).Items;
            long charge = 0, tax = 0;
            List<string> times = new List<string>();
            foreach (Element call in calls)
            {
                foreach (Element element in All(call))
                {
                    // Adds Charge (62) from every ChargeDetail (63) whose ChargeType (71) text is
                    // "00"; ChargeType is kind A, so the test compares ASCII text.
                    if (element.Tag == 63 && Text(element, 71) == "00" && Text(element, 62) != null) charge += long.Parse(Text(element, 62));
                    if (element.Tag == 397) tax += long.Parse(To_Text(element));
                }
                if (Start_Time(call) != null) times.Add(Start_Time(call));
            }
            // Ordinal sort of the stamp text, which follows time order when all stamps share one
            // fixed digit layout; UtcTimeOffset is not read.
            times.Sort(string.CompareOrdinal);
            // Writes CallEventDetailsCount (43), TotalCharge (415) and TotalTaxValue (226).
            Set(audit, 43, calls.Count.ToString());
            Set(audit, 415, charge.ToString());
            Set(audit, 226, tax.ToString());
            // With no start times, EarliestCallTimeStamp and LatestCallTimeStamp keep their old
            // values.
            if (times.Count == 0) return;
            // The first sorted stamp goes into EarliestCallTimeStamp (101) and the last into
            // LatestCallTimeStamp (133).
            Set(Item(audit, 101), 16, times[0]);
            Set(Item(audit, 133), 16, times[times.Count - 1]);
        }

        // Writes the call events of top in parts beside filename: by_parts into int(value) parts of near-equal size,
        // else into those that start before the timestamp value and the rest; sequences gives each part's number.
        public static List<string> Split(Element top, string filename, bool by_parts, string value, string sequences)
        {
            // Each part is written as a full copy of top with only the call list swapped, so the
            // other groups are kept. Its name replaces the last five characters of filename with
            // the part's sequence number padded to five digits.
            List<Element> calls = Item(top, 3).Items;
            List<List<Element>> parts = new List<List<Element>>();
            if (by_parts)
                for (int p = 0, count = int.Parse(value), at = 0; p < count; at += parts[p++].Count)
                    parts.Add(calls.GetRange(at, calls.Count / count + (p < calls.Count % count ? 1 : 0)));
            else
            {
                // A call with no start time compares as null, which CompareOrdinal puts before any
                // string, so it goes to the first part.
                parts.Add(calls.FindAll(call => string.CompareOrdinal(Start_Time(call), value) < 0));
                parts.Add(calls.FindAll(call => string.CompareOrdinal(Start_Time(call), value) >= 0));
            }
            // One sequence number per part, in order; fewer entries than parts throws an index
            // exception.
            string[] seqs = sequences.Split(',');
            List<string> written = new List<string>();
            for (int p = 0; p < parts.Count; p++)
            {
                // "42" gives "00042".
                string seq = string.Format("{0:D5}", int.Parse(seqs[p]));
                // Encoding and decoding again makes a separate copy of top, so writing each part's
                // sequence number and audit leaves top's own groups unchanged; the call elements
                // are shared with top but only read.
                byte[] data = Encode(top);
                Element part = Decode(data, 0, data.Length)[0];
                Item(part, 3).Items = parts[p];
                // Sets FileSequenceNumber (109) in BatchControlInfo (4).
                Set(Item(part, 4), 109, seq);
                // The audit is recomputed after the calls are swapped in, so counts and totals
                // match this part alone.
                Calc_Audit(part);
                // "file12345" with sequence "00042" gives "file00042".
                written.Add(filename.Substring(0, filename.Length - 5) + seq);
                File.WriteAllBytes(written[p], Encode(part));
            }
            return written;
        }
        #endregion
    }
}
