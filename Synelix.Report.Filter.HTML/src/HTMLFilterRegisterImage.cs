/*
 * Holds one public static string, Key, in a static class with no other members, so it is read as
 * HTMLFilterRegisterImage.Key without creating an instance. Because the field is neither const nor
 * readonly, any code can replace its value at run time, and later readers see the replacement.
 */
using Synelix.Enterprise;

namespace Synelix.Report.Filter.HTML
{
    public static class HTMLFilterRegisterImage
    {
        public static string Key = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAZdEVYdFNvZnR3YXJlAEFkb2JlIEltYWdlUmVhZHlxyWU8AAAB2ElEQVQ4T42Tz0pCURDG3de+F8gWIrRokbRoEQRdqCAyCHEjYiUlYUjCrRBa2AP0AFHasoWQrQLJoIgWSZgkGKFmikilXq//nWYOKsoxbfHBucfv/u7MN6MCABSkFYdjAbU2QKPLBweKJVFk75DaB/xhvVCrwXe5DGlZhoQkQSyfh2gux+Tx+4E8KGVPAF5u5CsVyOCLyWwW3jMZCKdS8PL5CcFEAs6vrvCDAORDKbkKFu12s4SAr0KhJ+TY7YaWlIKwzwHmbbZNuVqFHyz/LwhVQu2QlwPMWa1bRcwgVyz2hRCAvBxg1mKxlBAglUp9IRQseTnAjNm8XanXQcYcXiMRcDqdEMcQo8kkOz+FQixYmg55OcC0yWStIiCVToMoinD38NCu5Pb+nt2FYzFIY4vk5QBTBsNOrdGAS68XzlwuVklnOyenp3Dh8bA9IS8HmNTrbXUEUAVGoxF8NzdtyLXPx+7e4nHIIZi8HGBidXW3gbc1bOM5GASdTgcfuEQxHB2dHwMBNh1aNvJygHGt1k6b1sAqCEJ5lHEqJdyNznYK+Nz0dv8XxgRhj+3qAAgtW9PbDRjRaA5bAAZBUSYULFVDI6Y9KeNz09sNGFarTUMq1dF/RN5WBr82GgBvcPsDIQAAAABJRU5ErkJggg==";
    }
}
