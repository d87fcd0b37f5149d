/*
 * Converts nested integer and string collections to a compact binary form and back, and loads a
 * full save snapshot from that form. Every SaveHelper.Save overload writes an 8-byte header (a
 * 32-bit constant, a 16-bit constant and version 1), then an element count, then the elements.
 * Nested collections are written by calling the matching Save overload and copying its bytes
 * inline, with no length prefix. The matching Load overload walks the same layout recursively from
 * one shared BinaryReader. SaveData.Load checks the version at the head of the file, then LoadData
 * fills each field in a fixed order that must mirror the writer. A separate pair of helpers stores
 * JSON text encrypted with Rijndael in ECB mode and encoded as Base64.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace TaiWuMove
{
    public class Data
    {
        /// <summary>
        /// A single shared reference of this type; nothing in this file assigns it.
        /// </summary>
        public static Data instance;
        /// <summary>
        /// Stateless static helpers that pair a Save(collection) returning bytes with a
        /// Load(reader, out collection) for each supported shape. Overload resolution on the static
        /// type of the argument picks the layout, so both sides must name exactly the same generic
        /// type.
        /// </summary>
        public class SaveHelper
        {
            /// <summary>
            /// Encrypts raw bytes with Rijndael at its default 128-bit block size, which is AES,
            /// using ECB mode and PKCS7 padding. For example, a 20-byte input returns 32 bytes, and
            /// a 16-byte input also returns 32 bytes because PKCS7 always adds at least one byte of
            /// padding.
            /// </summary>
            public static byte[] RijndaelEncrypt(byte[] toEncryptArray, string pKey)
            {
                // The key is the UTF-8 encoding of pKey. It must come to 16, 24 or 32 bytes, or
                // assigning Key throws a CryptographicException.
                byte[] keyArray = Encoding.UTF8.GetBytes(pKey);

                RijndaelManaged rDel = new RijndaelManaged();
                rDel.Key = keyArray;
                // ECB uses no IV, so the key alone decides the output. The same plaintext block
                // always gives the same ciphertext block.
                rDel.Mode = CipherMode.ECB;
                rDel.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = rDel.CreateEncryptor();
                return cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            }
            /// <summary>
            /// The string form of the encryptor: UTF-8 text is encrypted as above, then
            /// Base64-encoded so the result can be stored as plain text.
            /// </summary>
            private static string RijndaelEncrypt(string pString, string pKey)
            {
                byte[] keyArray = Encoding.UTF8.GetBytes(pKey);
                byte[] toEncryptArray = Encoding.UTF8.GetBytes(pString);

                RijndaelManaged rDel = new RijndaelManaged();
                rDel.Key = keyArray;
                rDel.Mode = CipherMode.ECB;
                rDel.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = rDel.CreateEncryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                // Base64 makes the output 4 characters for every 3 bytes. A 32-byte ciphertext
                // becomes 44 characters.
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }

            /// <summary>
            /// Reverses RijndaelEncrypt(byte[], string) when given the same key. A wrong key or a
            /// length that is not a multiple of 16 makes TransformFinalBlock throw when it strips
            /// the padding.
            /// </summary>
            public static byte[] RijndaelDecrypt(byte[] toEncryptArray, string pKey)
            {
                byte[] keyArray = Encoding.UTF8.GetBytes(pKey);

                RijndaelManaged rDel = new RijndaelManaged();
                rDel.Key = keyArray;
                rDel.Mode = CipherMode.ECB;
                rDel.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = rDel.CreateDecryptor();
                return cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            }
            /// <summary>
            /// Reverses the string encryptor: Base64 text, to ciphertext bytes, to decrypted UTF-8
            /// text.
            /// </summary>
            private static string RijndaelDecrypt(string pString, string pKey)
            {
                byte[] keyArray = Encoding.UTF8.GetBytes(pKey);
                // Throws a FormatException if the text is not valid Base64, before any decryption
                // is tried.
                byte[] toEncryptArray = Convert.FromBase64String(pString);

                RijndaelManaged rDel = new RijndaelManaged();
                rDel.Key = keyArray;
                rDel.Mode = CipherMode.ECB;
                rDel.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = rDel.CreateDecryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                return Encoding.UTF8.GetString(resultArray);
            }

            /// <summary>
            /// Writes a three-level map: header, outer count, then for each entry its int key
            /// followed by the full bytes of the inner Dictionary&lt;int, List&lt;int&gt;&gt;. The
            /// inner block carries its own count, which is how the reader knows where it ends.
            /// </summary>
            public static byte[] Save(Dictionary<int, Dictionary<int, List<int>>> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                // The header is 4 + 2 + 2 = 8 bytes. BinaryWriter writes integers little-endian.
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18779);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    // Write(byte[]) copies the inner block's bytes as they are, with no length in
                    // front. The nested layout depends on each block being self-delimiting through
                    // its own counts.
                    bw.Write(Save(item.Value));
                }
                // Flush runs before ToArray so every written byte is in the MemoryStream.
                bw.Flush();
                byte[] data = ms.ToArray();
                // Closing the writer also closes the MemoryStream. The bytes were already copied
                // out by ToArray.
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads the layout written by Save(Dictionary&lt;int, Dictionary&lt;int,
            /// List&lt;int&gt;&gt;&gt;) from the reader's current position. On return the reader
            /// sits just past this block, ready for the next field.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, Dictionary<int, List<int>>> dictData)
            {
                // Magic, token and ver are read only to move past the 8-byte header. This method
                // does not compare them with anything.
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();
                int count = br.ReadInt32();
                dictData = new Dictionary<int, Dictionary<int, List<int>>>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    // The inner Load consumes its own header, count and elements, leaving the
                    // reader at the next outer key.
                    Load(br, out Dictionary<int, List<int>> value);
                    // Add throws on a duplicate key. Data written from a dictionary cannot contain
                    // one, but hand-built or corrupt input could.
                    dictData.Add(key, value);
                }
            }





            /// <summary>
            /// Writes a map of int lists. For {3: [1]} it writes an 8-byte header, count 1, key 3,
            /// then a 16-byte list block, giving 32 bytes in total.
            /// </summary>
            public static byte[] Save(Dictionary<int, List<int>> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18748);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Rebuilds a Dictionary&lt;int, List&lt;int&gt;&gt;. A count of zero yields an empty
            /// dictionary, not null.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, List<int>> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, List<int>>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out List<int> value);
                    listData.Add(key, value);
                }
            }
            /// <summary>
            /// Writes int keys with string values. Each string is written by BinaryWriter as a
            /// 7-bit-encoded length and then its UTF-8 bytes, so "abc" takes 4 bytes.
            /// </summary>
            public static byte[] Save(Dictionary<int, string> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18748);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    // A null value makes BinaryWriter.Write(string) throw ArgumentNullException,
                    // because no null marker exists in this format.
                    bw.Write(item.Value);
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }
            /// <summary>
            /// Reads int and string pairs. ReadString reads the same length prefix, so strings with
            /// multibyte characters round-trip unchanged.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, string> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, string>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    string value = br.ReadString();
                    listData.Add(key, value);
                }
            }

            /// <summary>
            /// Writes flat int pairs. For example, {1: 10, 2: 20} is 8 header bytes + 4 count bytes
            /// + 2 × 8 entry bytes = 28 bytes.
            /// </summary>
            public static byte[] Save(Dictionary<int, int> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18748);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(item.Value);
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }
            /// <summary>
            /// Reads count pairs of little-endian Int32 values. A truncated stream throws
            /// EndOfStreamException from ReadInt32.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, int> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, int>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    int value = br.ReadInt32();
                    listData.Add(key, value);
                }
            }

            /// <summary>
            /// Writes int keys mapped to int arrays, each array as a nested block. This overload
            /// and the SortedDictionary&lt;int, int[]&gt; overload share a header constant
            /// different from the other dictionary writers.
            /// </summary>
            public static byte[] Save(Dictionary<int, int[]> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                // Load never inspects this constant, so it does not affect how the data is read
                // back.
                bw.Write((uint)0x49493C44);
                bw.Write((ushort)8283);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }
            /// <summary>
            /// Rebuilds a Dictionary&lt;int, int[]&gt;. A null array saved through Save(int[])
            /// comes back as an empty array.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, int[]> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, int[]>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out int[] value);
                    listData.Add(key, value);
                }
            }


            /// <summary>
            /// Has the same layout as the Dictionary&lt;int, int[]&gt; writer. Because this is a
            /// SortedDictionary, entries are written in ascending key order.
            /// </summary>
            public static byte[] Save(SortedDictionary<int, int[]> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x49493C44);
                bw.Write((ushort)8283);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                // Sorted enumeration makes the output bytes deterministic for equal contents. The
                // Dictionary-based writers make no such promise.
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads into a SortedDictionary, so keys are ordered again whatever order they appear
            /// in the stream.
            /// </summary>
            public static void Load(BinaryReader br, out SortedDictionary<int, int[]> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new SortedDictionary<int, int[]>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out int[] value);
                    listData.Add(key, value);
                }
            }

            /// <summary>
            /// Writes a sorted map of int lists in ascending key order. Each list is an inline
            /// block.
            /// </summary>
            public static byte[] Save(SortedDictionary<int, List<int>> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18748);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Rebuilds a SortedDictionary&lt;int, List&lt;int&gt;&gt;. This shape is used for
            /// _actorSocialDate.
            /// </summary>
            public static void Load(BinaryReader br, out SortedDictionary<int, List<int>> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new SortedDictionary<int, List<int>>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out List<int> value);
                    listData.Add(key, value);
                }
            }

            /// <summary>
            /// Two-level map ending in int arrays. For outer key 4 holding {9: [1, 2]}, the array
            /// block is 20 bytes, the inner map is 8 + 4 + 4 + 20 = 36 bytes, and the outer map is
            /// 8 + 4 + 4 + 36 = 52 bytes.
            /// </summary>
            public static byte[] Save(Dictionary<int, Dictionary<int, int[]>> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18748);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads the two-level int-array map by delegating each inner map to the
            /// Dictionary&lt;int, int[]&gt; loader.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, Dictionary<int, int[]>> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, Dictionary<int, int[]>>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out Dictionary<int, int[]> value);
                    listData.Add(key, value);
                }
            }
            /// <summary>
            /// The outer map is a plain Dictionary, and each inner value is a SortedDictionary
            /// written in ascending key order.
            /// </summary>
            public static byte[] Save(Dictionary<int, SortedDictionary<int, int[]>> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18748);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Rebuilds the inner maps as SortedDictionary instances, keeping their ordering after
            /// load.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, SortedDictionary<int, int[]>> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, SortedDictionary<int, int[]>>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out SortedDictionary<int, int[]> value);
                    listData.Add(key, value);
                }
            }
            /// <summary>
            /// A two-level map ending in strings. Each inner map is written by the
            /// Dictionary&lt;int, string&gt; overload.
            /// </summary>
            public static byte[] Save(Dictionary<int, Dictionary<int, string>> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18748);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads the two-level string map. A bad string length inside an inner block throws or
            /// desynchronises every read that follows.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, Dictionary<int, string>> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, Dictionary<int, string>>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out Dictionary<int, string> value);
                    listData.Add(key, value);
                }
            }




            /// <summary>
            /// A two-level map of int values. Each inner map is 12 bytes plus 8 bytes per entry.
            /// </summary>
            public static byte[] Save(Dictionary<int, Dictionary<int, int>> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18748);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads the two-level int map. It is used for several fields, among them _baseHomeDate
            /// and _actorItemsDate.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, Dictionary<int, int>> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, Dictionary<int, int>>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out Dictionary<int, int> value);
                    listData.Add(key, value);
                }
            }


            /// <summary>
            /// A map of maps whose leaves are lists of int arrays. Writing reaches down through the
            /// Dictionary&lt;int, List&lt;int[]&gt;&gt; and List&lt;int[]&gt; overloads.
            /// </summary>
            public static byte[] Save(Dictionary<int, Dictionary<int, List<int[]>>> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18748);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads the structure written just above, recursing through three loaders down to
            /// Load(br, out int[]).
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, Dictionary<int, List<int[]>>> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, Dictionary<int, List<int[]>>>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out Dictionary<int, List<int[]>> value);
                    listData.Add(key, value);
                }
            }

            /// <summary>
            /// A three-level map of ints. Each level adds its own 8-byte header and 4-byte count.
            /// </summary>
            public static byte[] Save(Dictionary<int, Dictionary<int, Dictionary<int, int>>> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18748);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads the three-level int map. It serves _manpowerHome* fields and
            /// _actorsWorkingDate.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, Dictionary<int, Dictionary<int, int>>> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, Dictionary<int, Dictionary<int, int>>>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out Dictionary<int, Dictionary<int, int>> value);
                    listData.Add(key, value);
                }
            }


            /// <summary>
            /// A three-level map whose leaves are int lists. It delegates to the two-level
            /// Dictionary&lt;int, Dictionary&lt;int, List&lt;int&gt;&gt;&gt; writer.
            /// </summary>
            public static byte[] Save(Dictionary<int, Dictionary<int, Dictionary<int, List<int>>>> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18748);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads the three-level list map by recursing into the two-level loader defined at the
            /// top of this class.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, Dictionary<int, Dictionary<int, List<int>>>> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, Dictionary<int, Dictionary<int, List<int>>>>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out Dictionary<int, Dictionary<int, List<int>>> value);
                    listData.Add(key, value);
                }
            }

            /// <summary>
            /// A three-level map whose leaves are lists of int arrays. It has the deepest recursion
            /// among the int-based writers.
            /// </summary>
            public static byte[] Save(Dictionary<int, Dictionary<int, Dictionary<int, List<int[]>>>> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18748);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads the three-level int-array-list map back into nested Dictionary instances.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, Dictionary<int, Dictionary<int, List<int[]>>>> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, Dictionary<int, Dictionary<int, List<int[]>>>>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out Dictionary<int, Dictionary<int, List<int[]>>> value);
                    listData.Add(key, value);
                }
            }


            /// <summary>
            /// A three-level map whose leaves are lists of string arrays. Every string is
            /// length-prefixed inside its array block.
            /// </summary>
            public static byte[] Save(Dictionary<int, Dictionary<int, Dictionary<int, List<string[]>>>> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18748);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads the three-level string-array structure. This shape is used for
            /// _homeShopSaveMassagesDate.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, Dictionary<int, Dictionary<int, List<string[]>>>> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, Dictionary<int, Dictionary<int, List<string[]>>>>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out Dictionary<int, Dictionary<int, List<string[]>>> value);
                    listData.Add(key, value);
                }
            }


            /// <summary>
            /// Maps int keys to lists of string arrays, writing each list through
            /// Save(List&lt;string[]&gt;).
            /// </summary>
            public static byte[] Save(Dictionary<int, List<string[]>> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18748);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads int keys mapped to lists of string arrays.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, List<string[]>> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, List<string[]>>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out List<string[]> value);
                    listData.Add(key, value);
                }
            }

            /// <summary>
            /// A two-level map ending in lists of string arrays. It sits between the one-level and
            /// three-level overloads in the recursion.
            /// </summary>
            public static byte[] Save(Dictionary<int, Dictionary<int, List<string[]>>> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18748);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads the two-level string-array-list map.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, Dictionary<int, List<string[]>>> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, Dictionary<int, List<string[]>>>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out Dictionary<int, List<string[]>> value);
                    listData.Add(key, value);
                }
            }
            /// <summary>
            /// Maps int keys to lists of int arrays, each list written through
            /// Save(List&lt;int[]&gt;).
            /// </summary>
            public static byte[] Save(Dictionary<int, List<int[]>> dictData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x4C493C44);
                bw.Write((ushort)18779);
                bw.Write((ushort)0x0001);//ver
                bw.Write(dictData.Count);
                foreach (var item in dictData)
                {
                    bw.Write(item.Key);
                    bw.Write(Save(item.Value));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads int keys mapped to lists of int arrays. This shape is used for
            /// _actorStudyDate.
            /// </summary>
            public static void Load(BinaryReader br, out Dictionary<int, List<int[]>> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new Dictionary<int, List<int[]>>();
                for (int i = 0; i < count; i++)
                {
                    int key = br.ReadInt32();
                    Load(br, out List<int[]> value);
                    listData.Add(key, value);
                }
            }


            /// <summary>
            /// Writes a list of int arrays with no keys: header, count, then one inline array block
            /// per element, in list order.
            /// </summary>
            public static byte[] Save(List<int[]> listData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x5B693C4C);
                bw.Write((ushort)15965);
                bw.Write((ushort)0x0001);//ver
                bw.Write(listData.Count);
                foreach (var item in listData)
                {
                    // Each element is routed to Save(int[]), so a null element becomes an empty
                    // array rather than throwing.
                    bw.Write(Save(item));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads count array blocks in order. Their positions in the list match the positions
            /// they were written in.
            /// </summary>
            public static void Load(BinaryReader br, out List<int[]> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new List<int[]>();
                for (int i = 0; i < count; i++)
                {
                    Load(br, out int[] value);
                    listData.Add(value);
                }
            }







            /// <summary>
            /// Writes a list of string arrays. It shares its header constant with the
            /// List&lt;int[]&gt; writer.
            /// </summary>
            public static byte[] Save(List<string[]> listData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x5B693C4C);
                bw.Write((ushort)15965);
                bw.Write((ushort)0x0001);//ver
                bw.Write(listData.Count);
                foreach (var item in listData)
                {
                    // Each element goes to Save(string[]), which also turns a null array into an
                    // empty one.
                    bw.Write(Save(item));
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads count string-array blocks back into a List in the same order.
            /// </summary>
            public static void Load(BinaryReader br, out List<string[]> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new List<string[]>();
                for (int i = 0; i < count; i++)
                {
                    Load(br, out string[] value);
                    listData.Add(value);
                }
            }



            /// <summary>
            /// Leaf writer for int arrays: header, length, then each int as 4 little-endian bytes.
            /// For [5, 7] this is 8 + 4 + 8 = 20 bytes.
            /// </summary>
            public static byte[] Save(int[] listData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x5B746E69);
                bw.Write((ushort)93);
                bw.Write((ushort)0x0001);//ver
                // A null array is treated as empty, so a count of 0 is written. Reading it back
                // therefore gives an empty array, not null.
                if (listData == null)
                {
                    listData = new int[] { };
                }
                bw.Write(listData.Length);
                foreach (var item in listData)
                {
                    bw.Write(item);
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }

            /// <summary>
            /// Writes a List&lt;int&gt; with the same header and layout as an int array. The two
            /// are interchangeable on the wire. A null list is not replaced here, so reading Count
            /// on it throws.
            /// </summary>
            public static byte[] Save(List<int> listData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x5B746E69);
                bw.Write((ushort)93);
                bw.Write((ushort)0x0001);//ver
                bw.Write(listData.Count);
                foreach (var item in listData)
                {
                    bw.Write(item);
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }

            /// <summary>
            /// Reads an int-array block. The count sizes the array directly, and a negative count
            /// makes the allocation throw OverflowException.
            /// </summary>
            public static void Load(BinaryReader br, out int[] listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                // A very large count from corrupt input allocates that many ints before any
                // element is read.
                listData = new int[count];
                for (int i = 0; i < count; i++)
                {
                    listData[i] = br.ReadInt32();
                }
            }


            /// <summary>
            /// Reads the same layout into a List&lt;int&gt;. A negative count only skips the loop,
            /// giving an empty list.
            /// </summary>
            public static void Load(BinaryReader br, out List<int> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new List<int>();
                for (int i = 0; i < count; i++)
                {
                    listData.Add(br.ReadInt32());
                }
            }


            /// <summary>
            /// Writes a string list with the same header as the int leaves, but each element is a
            /// length-prefixed UTF-8 string.
            /// </summary>
            public static byte[] Save(List<string> listData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x5B746E69);
                bw.Write((ushort)93);
                bw.Write((ushort)0x0001);//ver
                bw.Write(listData.Count);
                foreach (var item in listData)
                {
                    // A null element throws ArgumentNullException from BinaryWriter.
                    bw.Write(item);
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads count length-prefixed strings into a List in their written order.
            /// </summary>
            public static void Load(BinaryReader br, out List<string> listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new List<string>();
                for (int i = 0; i < count; i++)
                {
                    listData.Add(br.ReadString());
                }
            }

            /// <summary>
            /// Leaf writer for string arrays. A null array is written as empty, just as in
            /// Save(int[]).
            /// </summary>
            public static byte[] Save(string[] listData)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((uint)0x5B746E69);
                bw.Write((ushort)93);
                bw.Write((ushort)0x0001);//ver
                if (listData == null)
                {
                    listData = new string[] { };
                }
                bw.Write(listData.Length);
                foreach (var item in listData)
                {
                    // Individual null strings inside a non-null array are not replaced and will
                    // throw.
                    bw.Write(item);
                }
                bw.Flush();
                byte[] data = ms.ToArray();
                bw.Close();
                return data;
            }



            /// <summary>
            /// Reads a string-array block, sizing the array from the count before reading the
            /// elements.
            /// </summary>
            public static void Load(BinaryReader br, out string[] listData)
            {
                uint Magic = br.ReadUInt32();
                ushort token = br.ReadUInt16();
                ushort ver = br.ReadUInt16();

                int count = br.ReadInt32();
                listData = new string[count];
                for (int i = 0; i < count; i++)
                {
                    listData[i] = br.ReadString();
                }
            }

            /// <summary>
            /// Primitive reader with no header: it consumes exactly 4 bytes. It is used for the
            /// scalar int fields of SaveData.
            /// </summary>
            public static void Load(BinaryReader br, out int value)
            {
                value = br.ReadInt32();
            }
            /// <summary>
            /// Reads one length-prefixed string with no header. The number of bytes used depends on
            /// the string length.
            /// </summary>
            public static void Load(BinaryReader br, out string value)
            {
                value = br.ReadString();
            }
            /// <summary>
            /// Reads 2 little-endian bytes as an unsigned 16-bit value, with no header.
            /// </summary>
            public static void Load(BinaryReader br, out ushort value)
            {
                value = br.ReadUInt16();
            }
            /// <summary>
            /// Reads one byte as a bool, with no header. BinaryReader treats any nonzero byte as
            /// true.
            /// </summary>
            public static void Load(BinaryReader br, out bool value)
            {
                value = br.ReadBoolean();
            }

            /// <summary>
            /// Reads a whole text file, decrypts it from Base64 and AES with a fixed key, and
            /// returns the decrypted JSON text without deserializing it.
            /// </summary>
            public static string _oldGetData(string fileName)
            {
                StreamReader sr = File.OpenText(fileName);
                string text = sr.ReadToEnd();
                sr.Close();
                // Any file not produced by _oldSetData with this same key fails here, either in
                // Base64 decoding or in padding removal.
                text = RijndaelDecrypt(text, "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");


                return text;
            }
            /// <summary>
            /// Serializes any object to JSON with Newtonsoft, encrypts it and writes it as Base64
            /// text. _oldGetData reads it back.
            /// </summary>
            public static void _oldSetData(string fileName, object pObject)
            {
                // The JSON text is encrypted as a whole. The file therefore holds one Base64
                // string with no line structure.
                string text = SerializeObject(pObject);
                text = RijndaelEncrypt(text, "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");

                // File.CreateText overwrites an existing file, and writes it as UTF-8.
                StreamWriter sw = File.CreateText(fileName);
                sw.Write(text);
                sw.Flush();
                sw.Close();
            }

            /// <summary>
            /// Uses Newtonsoft.Json with its default settings.
            /// </summary>
            private static string SerializeObject(object pObject)
            {
                return JsonConvert.SerializeObject(pObject);
            }
            /// <summary>
            /// Deserializes the JSON into an instance of pType with Newtonsoft.Json, returning it
            /// as object for the caller to cast.
            /// </summary>
            private static object DeserializeObject(string pString, Type pType)
            {
                return JsonConvert.DeserializeObject(pString, pType);
            }
        }
        /// <summary>
        /// Holds a loaded save snapshot as public fields. Load fills most of them from a byte image
        /// in the order LoadData reads them.
        /// </summary>
        public class SaveData
        {
            /// <summary>
            /// Entry point for loading: it wraps the bytes in a reader, checks the version in the
            /// file header, then reads all fields starting from offset 8.
            /// </summary>
            public void Load(byte[] fileData)
            {
                MemoryStream ms = new MemoryStream(fileData);
                BinaryReader br = new BinaryReader(ms);
                // Bytes 0 to 5 hold the file's 32-bit and 16-bit constants and are skipped without
                // reading. The version then sits at offsets 6 to 7.
                br.BaseStream.Position = 6;
                ushort ver = br.ReadUInt16();
                // Only version 1 is accepted. Anything else throws a general Exception before any
                // field is read.
                if (ver != 0x0001)
                {
                    throw new Exception("存档损坏");
                }
                // The reader is now at offset 8, just past the 8-byte header, where the first
                // field begins.
                LoadData(br);
                // Closing the reader also closes the MemoryStream. If LoadData throws, this line
                // is never reached.
                br.Close();
            }
            /// <summary>
            /// Reads every loaded field in a fixed order. Each call picks its overload from the
            /// field's declared type. Reordering a line, or changing a field's type, shifts every
            /// later read and corrupts the rest of the load.
            /// </summary>
            private void LoadData(BinaryReader br)
            {
                // The scalar fields at the start take 4 bytes each for ints and a length-prefixed
                // string for the name fields. None of them has a block header.
                Data.SaveHelper.Load(br, out _year);
                Data.SaveHelper.Load(br, out _samsara);
                Data.SaveHelper.Load(br, out _mianActorId);
                Data.SaveHelper.Load(br, out _mainActorName);
                Data.SaveHelper.Load(br, out _playTime);
                Data.SaveHelper.Load(br, out _playerSeatName);
                Data.SaveHelper.Load(br, out _gameLine);
                Data.SaveHelper.Load(br, out _randSeedValue);
                // This is still a scalar int. The first nested block, with its own 8-byte header,
                // is _foodUPList on the next line.
                Data.SaveHelper.Load(br, out _taiWuShop);
                Data.SaveHelper.Load(br, out _worldXXLevel);
                Data.SaveHelper.Load(br, out _homeFavorAdd);
                // The six resource lists and _manpowerUseList that follow all share the two-level
                // Dictionary<int, Dictionary<int, int[]>> layout.
                Data.SaveHelper.Load(br, out _foodUPList);
                Data.SaveHelper.Load(br, out _woodUPList);
                Data.SaveHelper.Load(br, out _stoneUPList);
                Data.SaveHelper.Load(br, out _silkUPList);
                Data.SaveHelper.Load(br, out _herbalUPList);
                Data.SaveHelper.Load(br, out _moneyUPList);
                Data.SaveHelper.Load(br, out _manpowerUseList);
                Data.SaveHelper.Load(br, out _manpowerHomeUseList);
                Data.SaveHelper.Load(br, out _manpowerHomeUpList);
                Data.SaveHelper.Load(br, out _manpowerHomeRemoveList);
                Data.SaveHelper.Load(br, out _backManpowerList);
                // _newWorldDate and _homeBuildingsDate are not read anywhere in this sequence.
                // They keep the empty dictionaries from their initializers.
                Data.SaveHelper.Load(br, out _baseWorldDate);
                Data.SaveHelper.Load(br, out _gangDate);
                Data.SaveHelper.Load(br, out _gangGroupDate);
                Data.SaveHelper.Load(br, out _baseHomeDate);
                Data.SaveHelper.Load(br, out _homeShopBootysDate);
                Data.SaveHelper.Load(br, out _homeShopSaveMassagesDate);
                Data.SaveHelper.Load(br, out _itemsDate);
                Data.SaveHelper.Load(br, out _actorItemsDate);
                Data.SaveHelper.Load(br, out _actorBookDate);
                Data.SaveHelper.Load(br, out _actorShopDate);
                Data.SaveHelper.Load(br, out _itemsChangeDate);
                Data.SaveHelper.Load(br, out _lateDeleteItems);
                Data.SaveHelper.Load(br, out _actorsDate);
                Data.SaveHelper.Load(br, out _actorSocialDate);
                Data.SaveHelper.Load(br, out _deadActors);
                Data.SaveHelper.Load(br, out _acotrTeamDate);
                Data.SaveHelper.Load(br, out _actorFamilyDate);
                Data.SaveHelper.Load(br, out _actorsWorkingDate);
                Data.SaveHelper.Load(br, out _actorStudyDate);
                // _actorSkills is a SortedDictionary, so the Sorted overload is bound here rather
                // than the Dictionary<int, int[]> overload.
                Data.SaveHelper.Load(br, out _actorSkills);
                Data.SaveHelper.Load(br, out _actorGongFas);
                Data.SaveHelper.Load(br, out _actorEquipGongFas);
                Data.SaveHelper.Load(br, out _mianActorEquipGongFas);
                Data.SaveHelper.Load(br, out _actorInjuryDate);
                Data.SaveHelper.Load(br, out _actorTalkFavor);
                Data.SaveHelper.Load(br, out _gongFaBookPages);
                Data.SaveHelper.Load(br, out _skillBookPages);
                Data.SaveHelper.Load(br, out _cricketBoxDate);
                // _eventId uses the keyless List<int[]> layout.
                Data.SaveHelper.Load(br, out _eventId);
                Data.SaveHelper.Load(br, out _storyShopLevel);
                Data.SaveHelper.Load(br, out _storyShopMoney);
                Data.SaveHelper.Load(br, out _xxPartIds);
                Data.SaveHelper.Load(br, out _xxEnemyAtPlace);
                Data.SaveHelper.Load(br, out _missionDate);
                Data.SaveHelper.Load(br, out _xxPointValue);
                Data.SaveHelper.Load(br, out _xxList);
                Data.SaveHelper.Load(br, out _runEnemys);
                Data.SaveHelper.Load(br, out _actorGetScore);
                Data.SaveHelper.Load(br, out _mianActorEquipGongFaIndex);
                Data.SaveHelper.Load(br, out _addSkillStudyValue);
                Data.SaveHelper.Load(br, out _addGongFaStudyValue);
                // From here the fields are mostly scalars read with the header-less primitive
                // overloads, so each int costs only 4 bytes.
                Data.SaveHelper.Load(br, out _dayTime);
                Data.SaveHelper.Load(br, out _dayTrun);
                Data.SaveHelper.Load(br, out _gongFaExperienceP);
                Data.SaveHelper.Load(br, out _newItemId);
                Data.SaveHelper.Load(br, out _newActorId);
                Data.SaveHelper.Load(br, out _worldId);
                Data.SaveHelper.Load(br, out _partId);
                Data.SaveHelper.Load(br, out _placeId);
                Data.SaveHelper.Load(br, out _buyStudyValue);
                Data.SaveHelper.Load(br, out _getQuquTrun);
                Data.SaveHelper.Load(br, out _killActorName);
                Data.SaveHelper.Load(br, out _xxComeTyp);
                // The four bool fields take one byte each.
                Data.SaveHelper.Load(br, out _makePower);
                Data.SaveHelper.Load(br, out _readPower);
                Data.SaveHelper.Load(br, out _mapHealing1);
                Data.SaveHelper.Load(br, out _mapHealing2);
                Data.SaveHelper.Load(br, out _nameIndex);
                Data.SaveHelper.Load(br, out _endNameIndex);
                // This is the last field read. Any bytes left after it in fileData are ignored.
                Data.SaveHelper.Load(br, out _badPlaceIds);
            }
            public int _year;//年
            public int _samsara;//世
            public int _mianActorId;
            public string _mainActorName;
            public string _playTime;//游戏时间
            public string _playerSeatName;
            public int _gameLine;
            public int _randSeedValue;
            public int _taiWuShop;
            public int _worldXXLevel;
            public int _homeFavorAdd;
            /// <summary>
            /// Declaration order does not matter for loading; only the order of calls in LoadData
            /// does. For example, _cricketBoxDate is declared far below but read right after
            /// _skillBookPages.
            /// </summary>
            public Dictionary<int, Dictionary<int, int[]>> _foodUPList;
            public Dictionary<int, Dictionary<int, int[]>> _woodUPList;
            public Dictionary<int, Dictionary<int, int[]>> _stoneUPList;
            public Dictionary<int, Dictionary<int, int[]>> _silkUPList;
            public Dictionary<int, Dictionary<int, int[]>> _herbalUPList;
            public Dictionary<int, Dictionary<int, int[]>> _moneyUPList;
            public Dictionary<int, Dictionary<int, int[]>> _manpowerUseList;
            /// <summary>
            /// This field is initialized to an empty dictionary and never assigned by LoadData.
            /// </summary>
            public Dictionary<int, Dictionary<int, Dictionary<int, string>>> _newWorldDate = new Dictionary<int, Dictionary<int, Dictionary<int, string>>>();
            public Dictionary<int, Dictionary<int, Dictionary<int, int>>> _manpowerHomeUseList;
            public Dictionary<int, Dictionary<int, Dictionary<int, int>>> _manpowerHomeUpList;
            public Dictionary<int, Dictionary<int, Dictionary<int, int>>> _manpowerHomeRemoveList;
            public Dictionary<int, Dictionary<int, int[]>> _backManpowerList;
            public Dictionary<int, Dictionary<int, int[]>> _baseWorldDate;
            /// <summary>
            /// This field is also never assigned by LoadData, so it stays empty after a load.
            /// </summary>
            public Dictionary<int, Dictionary<int, Dictionary<int, List<int>>>> _homeBuildingsDate = new Dictionary<int, Dictionary<int, Dictionary<int, List<int>>>>();
            public Dictionary<int, Dictionary<int, string>> _gangDate;
            public Dictionary<int, Dictionary<int, Dictionary<int, List<int>>>> _gangGroupDate;
            public Dictionary<int, Dictionary<int, int>> _baseHomeDate;
            public Dictionary<int, Dictionary<int, Dictionary<int, List<int[]>>>> _homeShopBootysDate;
            public Dictionary<int, Dictionary<int, Dictionary<int, List<string[]>>>> _homeShopSaveMassagesDate;
            public Dictionary<int, Dictionary<int, string>> _itemsDate;
            public Dictionary<int, Dictionary<int, int>> _actorItemsDate;
            public Dictionary<int, List<int>> _actorBookDate;
            public Dictionary<int, Dictionary<int, int>> _actorShopDate;
            public Dictionary<int, Dictionary<int, int>> _itemsChangeDate;
            public List<int> _lateDeleteItems;
            public Dictionary<int, Dictionary<int, string>> _actorsDate;
            /// <summary>
            /// This field is sorted by actor key because it is a SortedDictionary, and LoadData
            /// binds the matching Sorted loader for it.
            /// </summary>
            public SortedDictionary<int, List<int>> _actorSocialDate;
            public List<int> _deadActors;
            public List<int> _acotrTeamDate;
            public List<int> _actorFamilyDate;
            public Dictionary<int, Dictionary<int, Dictionary<int, int>>> _actorsWorkingDate;
            public Dictionary<int, List<int[]>> _actorStudyDate;
            /// <summary>
            /// After loading, iteration visits keys in ascending order, because the loader builds a
            /// SortedDictionary.
            /// </summary>
            public SortedDictionary<int, int[]> _actorSkills;
            public Dictionary<int, SortedDictionary<int, int[]>> _actorGongFas;
            public Dictionary<int, Dictionary<int, int[]>> _actorEquipGongFas;
            public Dictionary<int, Dictionary<int, int[]>> _mianActorEquipGongFas;
            public Dictionary<int, Dictionary<int, int>> _actorInjuryDate;
            public Dictionary<int, List<int>> _actorTalkFavor;
            public int _mianActorEquipGongFaIndex;
            public Dictionary<int, int[]> _gongFaBookPages;
            public Dictionary<int, int[]> _skillBookPages;
            public int _addSkillStudyValue;
            public int _addGongFaStudyValue;
            public int _dayTime;
            public int _dayTrun;
            public int _gongFaExperienceP;
            public int _newItemId;
            public int _newActorId;
            public int _worldId;
            public int _partId;
            public int _placeId;
            public int _buyStudyValue;
            public int _getQuquTrun;
            public string _killActorName;
            public int _xxComeTyp;
            public Dictionary<int, int[]> _cricketBoxDate;
            /// <summary>
            /// Each element is an independent int array, and any of them may be empty.
            /// </summary>
            public List<int[]> _eventId;
            public int[] _storyShopLevel;
            public int[] _storyShopMoney;
            /// <summary>
            /// Each of these flags is read from a single byte, and any nonzero value becomes true.
            /// </summary>
            public bool _makePower;
            public bool _readPower;
            public bool _mapHealing1;
            public bool _mapHealing2;

            public List<int> _xxPartIds;
            public List<int> _xxEnemyAtPlace;
            public SortedDictionary<int, int[]> _missionDate;
            public Dictionary<int, int[]> _xxPointValue;
            public List<int> _xxList;
            public List<int> _runEnemys;
            public Dictionary<int, Dictionary<int, List<int[]>>> _actorGetScore;
            public int[] _nameIndex;
            public Dictionary<int, List<int>> _endNameIndex;
            public Dictionary<int, List<int>> _badPlaceIds;
        }
        /// <summary>
        /// Holds one four-level map, initialized empty. SaveHelper has no overload whose type
        /// matches this exact nested shape.
        /// </summary>
        public class HomeBuildingData
        {
            /// <summary>
            /// The field starts as an empty dictionary, so reading it before anything fills it
            /// gives no entries rather than null.
            /// </summary>
            public Dictionary<int, Dictionary<int, Dictionary<int, int[]>>> _homeBuildingsDate = new Dictionary<int, Dictionary<int, Dictionary<int, int[]>>>();
        }
    }
}
