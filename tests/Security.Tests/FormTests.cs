/*
 * Drives the forms in-process against a temporary save folder that WriteSave builds with one world
 * file and one building file. Tests open the map directly or through SaveFileForm, press buttons
 * with PerformClick and read the saved layout back with ReadTiles. A button that opens a modal
 * window blocks PerformClick, so ClickAndClose polls Application.OpenForms from a Forms timer
 * whose ticks run inside that modal loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace TaiWuMove.Tests
{
    //窗体测试：在 Xvfb 下显示窗体，按钮用 PerformClick，模态窗口由计时器关闭
    public class FormTests : IDisposable
    {
        //每个测试之后关闭它留下的窗体，失败的测试也不例外
        public void Dispose()
        {
            // Copying first matters because each Close removes a form from OpenForms while the
            // loop runs.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
        }

        //写一个存档文件夹：区域 3 的太吾村 id 为 7；标记先写 9，保存时应重算
        static string WriteSave()
        {
            // A fresh folder per test, ending in a separator because file names are appended
            // straight onto it.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            var world = new Data.SaveData();
            // Place 20 under region 3 is listed first and carries 8, for which no building grid is
            // written below.
            world._newWorldDate[3] = new Dictionary<int, Dictionary<int, string>>
            {
                { 20, new Dictionary<int, string> { { 90, "8" }, { 98, "别村" } } },
                { 21, new Dictionary<int, string> { { 90, "7" }, { 98, "太吾村" } } },
            };
            Data.SaveHelper._oldSetData(dir + "TW_Save_Date_4.tw", world);
            var tiles = new Dictionary<int, int[]>();
            // 169 tiles fill the 13-by-13 grid; four are then occupied, tile 84 being the centre,
            // 6·13+6.
            for (int i = 0; i < 13 * 13; i++)
                tiles[i] = new int[] { 0, 0, 9 };
            tiles[0] = new int[] { 1002, 3, 9 };
            tiles[20] = new int[] { 1105, 2, 9 };
            // Tile 45 has level 0, and the map is expected to show only its name.
            tiles[45] = new int[] { 12, 0, 9 };
            tiles[84] = new int[] { 1001, 1, 9 };
            var building = new Data.HomeBuildingData();
            building._homeBuildingsDate[3] = new Dictionary<int, Dictionary<int, int[]>> { { 7, tiles } };
            Data.SaveHelper._oldSetData(dir + "TW_Save_Date_2.tw", building);
            return dir;
        }

        static Dictionary<int, int[]> ReadTiles(string dir)
        {
            string json = Data.SaveHelper._oldGetData(dir + "TW_Save_Date_2.tw");
            return JsonConvert.DeserializeObject<Data.HomeBuildingData>(json)._homeBuildingsDate[3][7];
        }

        static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        static List<Control> ListButtons(Form form)
        {
            return Find(form, "tableBuilgingList").Controls.Cast<Control>().ToList();
        }

        static BuildingForm ShowMap(string dir)
        {
            var form = new BuildingForm(dir);
            form.Show();
            return form;
        }

        //点击 button；其间打开的模态窗口交给 inspect 检查后关闭，返回该窗口
        static Form ClickAndClose(Control button, Func<Form, bool> match, Action<Form> inspect = null)
        {
            Form shown = null;
            Exception error = null;
            // Forms timer ticks run on this thread from any message loop, including a modal one
            // inside PerformClick.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible && match(o));
                if (f == null) return;
                timer.Stop();
                shown = f;
                // A failed assertion is kept and rethrown after PerformClick returns, so it fails
                // the test once the window is closed.
                try { inspect?.Invoke(f); }
                catch (Exception ex) { error = ex; }
                f.Close();
            };
            timer.Start();
            // With no matching window, PerformClick just returns and the result is null; callers
            // check it with NotNull.
            try { ((Button)button).PerformClick(); }
            finally { timer.Dispose(); }
            if (error != null) throw error;
            return shown;
        }

        [Fact]
        public void StartOpensMapWithNamesLevelsAndTooltips()
        {
            string dir = WriteSave();
            var start = new SaveFileForm();
            start.Show();
            // The folder is entered without its trailing separator, so SaveFileForm must add it.
            Find(start, "textBox1").Text = dir.TrimEnd(Path.DirectorySeparatorChar);
            // The map opens through ShowDialog from the start window, so it can only be inspected
            // inside the timer.
            Form map = ClickAndClose(Find(start, "button1"), f => f is BuildingForm, f =>
            {
                var tiles = Enumerable.Range(0, 169).Select(i => Find(f, "map" + i)).ToList();
                Assert.Equal(169, Find(f, "buildingPanel").Controls.Count);
                Assert.Equal("民居\r\nLv:3", tiles[0].Text);
                Assert.Equal("仓库\r\nLv:2", tiles[20].Text);
                Assert.Equal("竹林", tiles[45].Text);
                Assert.Equal("正厅\r\nLv:1", tiles[84].Text);
                Assert.Equal(165, tiles.Count(t => t.Text == "空地"));
                var tip = (ToolTip)typeof(BuildingForm).GetField("m_ToolTip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                Assert.Equal("等级：2。存放粮食与杂物的库房。", tip.GetToolTip(tiles[20]));
                Assert.Equal("尚无建筑的空地，可在此摆放建筑。", tip.GetToolTip(tiles[1]));
            });
            Assert.NotNull(map);
            // The start window must be closed and disposed once the map dialog returns.
            Assert.True(start.IsDisposed);
        }

        [Fact]
        public void MoveOneBuildingThroughTheList()
        {
            var form = ShowMap(WriteSave());
            ((Button)Find(form, "map20")).PerformClick();
            Assert.Equal("空地", Find(form, "map20").Text);
            Assert.Equal("仓库\r\nLv:2", ListButtons(form).Single().Text);

            //未选中列表中的建筑时，点空地不摆放
            ((Button)Find(form, "map1")).PerformClick();
            Assert.Equal("空地", Find(form, "map1").Text);

            ((Button)Find(form, "list20")).PerformClick();
            ((Button)Find(form, "map1")).PerformClick();
            Assert.Equal("仓库\r\nLv:2", Find(form, "map1").Text);
            Assert.Equal(1105, Find(form, "map1").Tag);
            Assert.Empty(ListButtons(form));
        }

        [Fact]
        public void MoveAllLeavesEmptyLandAndMainHall()
        {
            var form = ShowMap(WriteSave());
            ((Button)Find(form, "button1")).PerformClick();
            Assert.Equal(new[] { "list0", "list20", "list45" }, ListButtons(form).Select(c => c.Name).OrderBy(n => n));
            Assert.Equal("正厅\r\nLv:1", Find(form, "map84").Text);
            Assert.Equal(168, Enumerable.Range(0, 169).Count(i => Find(form, "map" + i).Tag.ToString() == "0"));
        }

        [Fact]
        public void SaveIsRefusedWhileTheListHoldsABuilding()
        {
            string dir = WriteSave();
            byte[] before = File.ReadAllBytes(dir + "TW_Save_Date_2.tw");
            var form = ShowMap(dir);
            ((Button)Find(form, "map20")).PerformClick();
            // Saving with a building still in the list must open some other window and leave the
            // file and folder untouched.
            Assert.NotNull(ClickAndClose(Find(form, "button2"), f => !(f is BuildingForm)));
            Assert.Equal(before, File.ReadAllBytes(dir + "TW_Save_Date_2.tw"));
            Assert.Empty(Directory.GetFiles(dir, "*.bak"));
        }

        [Fact]
        public void SaveBacksUpThenWritesTheNewLayout()
        {
            string dir = WriteSave();
            byte[] before = File.ReadAllBytes(dir + "TW_Save_Date_2.tw");
            var form = ShowMap(dir);
            ((Button)Find(form, "map20")).PerformClick();
            ((Button)Find(form, "list20")).PerformClick();
            ((Button)Find(form, "map1")).PerformClick();
            Assert.NotNull(ClickAndClose(Find(form, "button2"), f => !(f is BuildingForm)));

            // Exactly one backup matching this pattern must exist and hold the original bytes.
            Assert.Equal(before, File.ReadAllBytes(Directory.GetFiles(dir, "TW_Save_Date_2.tw.*.bak").Single()));
            Assert.DoesNotContain("_homeBuildingsDate", File.ReadAllText(dir + "TW_Save_Date_2.tw"));
            var tiles = ReadTiles(dir);
            // The third value, first written as 9, comes back as 1 for the moved building and tile
            // 0, 2 for tile 84, and 0 for tile 45 and empty land.
            Assert.Equal(new[] { 1105, 2, 1 }, tiles[1]);
            Assert.Equal(new[] { 0, 0, 0 }, tiles[20]);
            Assert.Equal(new[] { 1002, 3, 1 }, tiles[0]);
            Assert.Equal(new[] { 12, 0, 0 }, tiles[45]);
            Assert.Equal(new[] { 1001, 1, 2 }, tiles[84]);
            Assert.Equal(165, tiles.Values.Count(t => t.SequenceEqual(new[] { 0, 0, 0 })));
        }

        [Fact]
        public void ReloadGoesBackToTheSaveFolderWindow()
        {
            var form = ShowMap(WriteSave());
            // Reload must open a SaveFileForm and dispose the map window.
            Assert.NotNull(ClickAndClose(Find(form, "button3"), f => f is SaveFileForm));
            Assert.True(form.IsDisposed);
        }
    }
}
