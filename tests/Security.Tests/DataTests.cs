/*
 * Checks the binary and text save formats with hand-built input. Write lays out a header and each
 * field named in LoadOrder, taking values from a SaveData by reflection, and SaveData.Load must
 * rebuild an object whose JSON matches the filled-in input. The other tests round-trip one nested
 * block through SaveHelper, expect a version mismatch to fail, and expect the text pair to hide a
 * key on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Xunit;

namespace TaiWuMove.Tests
{
    public class DataTests
    {
        //SaveData.LoadData 读取字段的顺序
        static readonly string[] LoadOrder = ("_year _samsara _mianActorId _mainActorName _playTime _playerSeatName _gameLine _randSeedValue _taiWuShop _worldXXLevel _homeFavorAdd "
            + "_foodUPList _woodUPList _stoneUPList _silkUPList _herbalUPList _moneyUPList _manpowerUseList _manpowerHomeUseList _manpowerHomeUpList _manpowerHomeRemoveList _backManpowerList "
            + "_baseWorldDate _gangDate _gangGroupDate _baseHomeDate _homeShopBootysDate _homeShopSaveMassagesDate _itemsDate _actorItemsDate _actorBookDate _actorShopDate _itemsChangeDate "
            + "_lateDeleteItems _actorsDate _actorSocialDate _deadActors _acotrTeamDate _actorFamilyDate _actorsWorkingDate _actorStudyDate _actorSkills _actorGongFas _actorEquipGongFas "
            + "_mianActorEquipGongFas _actorInjuryDate _actorTalkFavor _gongFaBookPages _skillBookPages _cricketBoxDate _eventId _storyShopLevel _storyShopMoney _xxPartIds _xxEnemyAtPlace "
            + "_missionDate _xxPointValue _xxList _runEnemys _actorGetScore _mianActorEquipGongFaIndex _addSkillStudyValue _addGongFaStudyValue _dayTime _dayTrun _gongFaExperienceP "
            + "_newItemId _newActorId _worldId _partId _placeId _buyStudyValue _getQuquTrun _killActorName _xxComeTyp _makePower _readPower _mapHealing1 _mapHealing2 _nameIndex "
            + "_endNameIndex _badPlaceIds").Split(' ');

        //按 LoadData 的顺序写出存档：数值直接写，集合用 SaveHelper.Save；
        //values 中未给的字段先各填一个不同的值（整数为其序号，字符串为其名，集合为空）
        static byte[] Write(Data.SaveData values, ushort ver)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            // The refusal test differs only in the version written after these two fixed values: 2
            // instead of 1.
            bw.Write((uint)0x4C493C44);
            bw.Write((ushort)18748);
            bw.Write(ver);
            for (int n = 0; n < LoadOrder.Length; n++)
            {
                var field = typeof(Data.SaveData).GetField(LoadOrder[n]);
                Type t = field.FieldType;
                object v = field.GetValue(values);
                // Zero ints and nulls are filled in; an int field at index 5 left at 0 is written
                // as 5. A false bool does not equal boxed int 0, so it stays false.
                if (v == null || v.Equals(0))
                    v = t == typeof(int) ? n : t == typeof(string) ? LoadOrder[n] : t.IsArray ? Array.CreateInstance(t.GetElementType(), 0) : Activator.CreateInstance(t);
                // Storing the filled value back keeps the expected object identical to what the
                // stream carries.
                field.SetValue(values, v);
                // Collections use the public static Save overload for exactly the field's type;
                // Write(byte[]) adds no length prefix, so each block must delimit itself when
                // read.
                if (v is int i) bw.Write(i);
                else if (v is bool b) bw.Write(b);
                else if (v is string s) bw.Write(s);
                else bw.Write((byte[])typeof(Data.SaveHelper).GetMethod("Save", new[] { t }).Invoke(null, new[] { v }));
            }
            return ms.ToArray();
        }

        [Fact]
        public void BinaryBlockRoundTrips()
        {
            // The empty inner list and empty inner dictionary check that empty collections
            // survive.
            var value = new Dictionary<int, Dictionary<int, List<int>>>
            {
                { 1, new Dictionary<int, List<int>> { { 2, new List<int> { 3, 4 } }, { 5, new List<int>() } } },
                { 6, new Dictionary<int, List<int>>() },
            };
            byte[] data = Data.SaveHelper.Save(value);
            Data.SaveHelper.Load(new BinaryReader(new MemoryStream(data)), out Dictionary<int, Dictionary<int, List<int>>> back);
            Assert.Equal(JsonConvert.SerializeObject(value), JsonConvert.SerializeObject(back));
        }

        [Fact]
        public void SaveDataLoadsEveryFieldInOrder()
        {
            // The set fields span the first, middle and last of LoadOrder, so a misread anywhere
            // shifts later fields and fails the comparison.
            var values = new Data.SaveData
            {
                _year = 12,
                _mainActorName = "某人",
                _gangGroupDate = new Dictionary<int, Dictionary<int, Dictionary<int, List<int>>>> { { 1, new Dictionary<int, Dictionary<int, List<int>>> { { 2, new Dictionary<int, List<int>> { { 3, new List<int> { 4, 5 } } } } } } },
                _homeShopSaveMassagesDate = new Dictionary<int, Dictionary<int, Dictionary<int, List<string[]>>>> { { 1, new Dictionary<int, Dictionary<int, List<string[]>>> { { 2, new Dictionary<int, List<string[]>> { { 3, new List<string[]> { new[] { "甲", "乙" } } } } } } } },
                _storyShopLevel = new[] { 7, 8 },
                _killActorName = "某敌",
                _mapHealing2 = true,
                _badPlaceIds = new Dictionary<int, List<int>> { { 9, new List<int> { 10 } } },
            };
            var loaded = new Data.SaveData();
            loaded.Load(Write(values, 1));
            Assert.Equal(JsonConvert.SerializeObject(values), JsonConvert.SerializeObject(loaded));
        }

        [Fact]
        public void SaveDataRefusesAnotherVersion()
        {
            // Assert.Throws demands exactly Exception here, not a subclass.
            var e = Assert.Throws<Exception>(() => new Data.SaveData().Load(Write(new Data.SaveData(), 2)));
            Assert.Equal("存档损坏", e.Message);
        }

        [Fact]
        public void EncryptedTextRoundTrips()
        {
            string file = Path.GetTempFileName();
            var value = new Dictionary<int, string> { { 98, "太吾村" } };
            Data.SaveHelper._oldSetData(file, value);
            // The key 98 must not appear in the file text, so the value is not stored as plain
            // JSON.
            Assert.DoesNotContain("98", File.ReadAllText(file));
            Assert.Equal(JsonConvert.SerializeObject(value), Data.SaveHelper._oldGetData(file));
        }
    }
}
