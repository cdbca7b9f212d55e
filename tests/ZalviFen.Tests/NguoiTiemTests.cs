/*
 * xUnit facts for NguoiTiem that check the appointment window strings and TiemDayDu across vaccine
 * codes, dose counts and ages. Dates go in as yyyy-MM-dd strings. Expected values are built with
 * DateTime arithmetic and ToShortDateString, so they match the culture the tests run under. Facts
 * for cum and hib build birth dates from DateTime.Today because their expected results depend on
 * the child's age on the day of the run.
 */
using System;
using Xunit;

namespace ZalviFen.Tests
{
    public class NguoiTiemTests
    {
        /// <summary>
        /// Produces the yyyy-MM-dd text the constructor receives for birth and last-dose dates.
        /// </summary>
        private static String Ngay(DateTime d)
        {
            return d.ToString("yyyy-MM-dd");
        }

        [Fact]
        public void MuiDau_TinhTuNgaySinh()
        {
            DateTime sinh = new DateTime(2026, 1, 10);
            // With zero doses and an empty last-dose date, the hib window runs from 2 months to 5
            // years after birth.
            NguoiTiem t = new NguoiTiem(Ngay(sinh), "", 0, Const_VaccinName.hib);
            Assert.Equal(sinh.AddMonths(2).ToShortDateString(), t.NgayHenMin);
            Assert.Equal(sinh.AddYears(5).ToShortDateString(), t.NgayHenMax);
            Assert.False(t.TiemDayDu);
        }

        [Fact]
        public void MuiSau_TinhTuMuiGanNhat()
        {
            DateTime lanCuoi = new DateTime(2026, 2, 20);
            // After one vnnb dose, the window is 7 to 14 days after the last dose, whatever the
            // birth date.
            NguoiTiem t = new NguoiTiem("2025-01-10", Ngay(lanCuoi), 1, Const_VaccinName.vnnb);
            Assert.Equal(lanCuoi.AddDays(7).ToShortDateString(), t.NgayHenMin);
            Assert.Equal(lanCuoi.AddDays(14).ToShortDateString(), t.NgayHenMax);
            Assert.False(t.TiemDayDu);
        }

        [Fact]
        public void TiemDayDu_KhiXongLieu()
        {
            // Six dtc doses count as complete, and NgayHenMin is then an empty string rather than
            // a date.
            NguoiTiem t = new NguoiTiem("2020-01-10", "2030-01-10", 6, Const_VaccinName.dtc);
            Assert.True(t.TiemDayDu);
            Assert.Equal("", t.NgayHenMin);
        }

        [Fact]
        public void VaccinKhongBiet_TraVeDauHoi()
        {
            // An unknown vaccine code yields "?" instead of a date.
            Assert.Equal("?", new NguoiTiem("2025-01-10", "2026-01-10", 1, "XYZ").NgayHenMin);
        }

        [Fact]
        public void MuiSau_MotSoLieuTinhTuNgaySinhHoacLuiNgay()
        {
            DateTime sinh = new DateTime(2021, 5, 4);
            DateTime lanCuoi = new DateTime(2023, 6, 1);
            // After four dtc doses, the earliest date is the fifth birthday, regardless of the
            // last dose. After two vnnb doses, it is one year minus 7 days after the last dose, so
            // 1 Jun 2023 gives 25 May 2024.
            Assert.Equal(sinh.AddYears(5).ToShortDateString(), new NguoiTiem(Ngay(sinh), Ngay(lanCuoi), 4, Const_VaccinName.dtc).NgayHenMin);
            Assert.Equal(lanCuoi.AddYears(1).AddDays(-7).ToShortDateString(), new NguoiTiem(Ngay(sinh), Ngay(lanCuoi), 2, Const_VaccinName.vnnb).NgayHenMin);
        }

        [Fact]
        public void Cum_TruocVaSau8Tuoi()
        {
            DateTime lanCuoi = DateTime.Today.AddDays(-3);
            // One day short of the eighth birthday, a second cum dose is due 28 days after the
            // last one. At exactly eight years, one dose is complete.
            NguoiTiem nho = new NguoiTiem(Ngay(DateTime.Today.AddYears(-8).AddDays(1)), Ngay(lanCuoi), 1, Const_VaccinName.cum);
            Assert.Equal(lanCuoi.AddDays(28).ToShortDateString(), nho.NgayHenMin);
            Assert.False(nho.TiemDayDu);
            NguoiTiem lon = new NguoiTiem(Ngay(DateTime.Today.AddYears(-8)), Ngay(lanCuoi), 1, Const_VaccinName.cum);
            Assert.True(lon.TiemDayDu);
            Assert.Equal("", lon.NgayHenMin);
        }

        [Fact]
        public void Hib_TheoTuoiHomNay()
        {
            DateTime lanCuoi = DateTime.Today.AddDays(-3);
            // After two hib doses, a 3-month-old's window is 1 to 2 months after the last dose. A
            // 9-month-old's window opens 12 months after the last dose and has an empty end. At 13
            // months, a single dose is complete.
            NguoiTiem duoi6Thang = new NguoiTiem(Ngay(DateTime.Today.AddMonths(-3)), Ngay(lanCuoi), 2, Const_VaccinName.hib);
            Assert.Equal(lanCuoi.AddMonths(1).ToShortDateString(), duoi6Thang.NgayHenMin);
            Assert.Equal(lanCuoi.AddMonths(2).ToShortDateString(), duoi6Thang.NgayHenMax);
            NguoiTiem tu6Den12Thang = new NguoiTiem(Ngay(DateTime.Today.AddMonths(-9)), Ngay(lanCuoi), 2, Const_VaccinName.hib);
            Assert.Equal(lanCuoi.AddMonths(12).ToShortDateString(), tu6Den12Thang.NgayHenMin);
            Assert.Equal("", tu6Den12Thang.NgayHenMax);
            Assert.True(new NguoiTiem(Ngay(DateTime.Today.AddMonths(-13)), Ngay(lanCuoi), 1, Const_VaccinName.hib).TiemDayDu);
        }
    }
}
