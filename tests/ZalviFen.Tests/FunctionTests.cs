/*
 * xUnit facts that pin Function's calendar helpers, name normalization and splitting, age in
 * months and Kenh classification. Each fact compares fixed inputs with literal expected values, so
 * the facts double as worked examples of the rules.
 */
using System;
using Xunit;

namespace ZalviFen.Tests
{
    public class FunctionTests
    {
        [Fact]
        public void LastDayOfMonth_DemSoNgayCuaThang()
        {
            Assert.Equal(31, Function.LastDayOfMonth(new DateTime(2026, 1, 10)));
            Assert.Equal(29, Function.LastDayOfMonth(new DateTime(2024, 2, 1)));
        }

        [Fact]
        public void NgayTrongTuan_ChuNhatLa0_ThuBayLa6()
        {
            // 6 Dec 2026 is a Sunday and 12 Dec 2026 a Saturday, so weekdays are numbered 0 for
            // Sunday through 6 for Saturday.
            Assert.Equal(0, Function.NgayTrongTuan(new DateTime(2026, 12, 6)));
            Assert.Equal(6, Function.NgayTrongTuan(new DateTime(2026, 12, 12)));
        }

        [Fact]
        public void Proper_VietHoaChuDau()
        {
            Assert.Equal("Nguyễn Thị Ánh", Function.Proper("  nGUYỄN thị ánh "));
        }

        [Fact]
        public void NghiemTrang_XoaHoacGopKhoangTrang()
        {
            // Mode 0 removes every space, while mode 1 trims the ends and collapses each run of
            // spaces to a single space.
            Assert.Equal("abc", Function.NghiemTrang(" a   b c ", 0));
            Assert.Equal("a b c", Function.NghiemTrang(" a   b  c ", 1));
        }

        [Fact]
        public void TachHoTen_HoChuLotTen()
        {
            // Extra spaces are ignored. The first word is Ho, the last word is Ten, and the words
            // between, joined by single spaces, form the middle part. Two words give an empty
            // middle part, and one word is returned as both Ho and Ten.
            String ten = " Nguyễn  Thị   Minh Khai ";
            Assert.Equal("Nguyễn", Function.TachHo(ten));
            Assert.Equal("Thị Minh", Function.TachChuLot(ten));
            Assert.Equal("Khai", Function.TachTen(ten));
            Assert.Equal("Lê", Function.TachHo("Lê Na"));
            Assert.Equal("", Function.TachChuLot("Lê Na"));
            Assert.Equal("Na", Function.TachTen("Lê Na"));
            Assert.Equal("Na", Function.TachHo("Na"));
            Assert.Equal("Na", Function.TachTen("Na"));
        }

        [Fact]
        public void SoThangTuoi_TrongNamDau_VaSinhSauNgayTinh()
        {
            // 15 Jan to 20 Mar expects 3, not 2. A birth date one day after the weighing date
            // expects -1.
            Assert.Equal(3, Function.SoThangTuoi(new DateTime(2026, 1, 15), new DateTime(2026, 3, 20)));
            Assert.Equal(-1, Function.SoThangTuoi(new DateTime(2026, 3, 21), new DateTime(2026, 3, 20)));
        }

        [Fact]
        public void SoThangTuoi_QuaMotNam_DemCaThangTrungSoThang()
        {
            // 15 Mar 2025 to 20 Mar 2026 expects 13.
            Assert.Equal(13, Function.SoThangTuoi(new DateTime(2025, 3, 15), new DateTime(2026, 3, 20)));
        }

        [Fact]
        public void Kenh_NguongTheoThangVaGioi()
        {
            DateTime sinh = new DateTime(2026, 1, 15);
            DateTime ngayCan = new DateTime(2026, 3, 20);
            // At this age, a male weight of 4.1 or more gives "A" and a lower one gives "B". The
            // female cutoff is 3.9. A 2019 birth date gives "?".
            Assert.Equal("B", Function.Kenh(true, sinh, ngayCan, 4.09));
            Assert.Equal("A", Function.Kenh(true, sinh, ngayCan, 4.1));
            Assert.Equal("B", Function.Kenh(false, sinh, ngayCan, 3.89));
            Assert.Equal("A", Function.Kenh(false, sinh, ngayCan, 3.9));
            Assert.Equal("?", Function.Kenh(true, new DateTime(2019, 1, 15), ngayCan, 3.0));
        }
    }
}
