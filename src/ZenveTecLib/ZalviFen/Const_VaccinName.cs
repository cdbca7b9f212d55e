/*
 * String codes for each vaccine type, used as switch labels and in equality tests when NguoiTiem
 * picks its scheduling rule; being const they are compiled into callers, and two equal values
 * would make that switch fail to compile with duplicate labels.
 */
using System;

namespace ZalviFen
{
    public class Const_VaccinName
    {
        public const String viemganB = "VGB";
        public const String viemganA = "VGA";
        public const String bcg = "BCG";
        public const String dtc = "DTC";
        public const String soi = "SOI";
        public const String hib="HIB";
        public const String nmcAC="NMC_AC";
        public const String phecau="PNEUMO_23";
        public const String ta="TA";
        public const String thhan="TH_HAN";
        public const String vnnb="VNNB";
        public const String vat="VAT";
        public const String quaibi="QUAIBI";
        public const String thuydau="THUYDAU";
        public const String dai="DAI";
        public const String cum="CUM";
    }
}
