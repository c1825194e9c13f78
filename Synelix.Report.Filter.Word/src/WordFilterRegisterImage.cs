/*
 * Exposes one public static string, Key, holding a fixed encoded text value that other code reads
 * by name.
 */
using System;

namespace Synelix.Report.Filter.Word
{
    public static class WordFilterRegisterImage
    {
        /// <summary>
        /// The field is not readonly, so any code may assign it, and readers then see the last
        /// assigned value.
        /// </summary>
        public static String Key = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAZdEVYdFNvZnR3YXJlAEFkb2JlIEltYWdlUmVhZHlxyWU8AAACLklEQVQ4T42SUUhTYRTHz6v0FmQP0oPkSkQQCmoFNio1B42sriA4AwWtUUMmS5k5hV4E36KnEoJi0UMRzUQCC4YUFAS9GOFTVGwNvTjd7rZ7t7udzv/SvRQx84Mf537nnP//ft+9h5TxZVKmp6l3ZsYnjPyHpsvRKF2cnKSeSISa29uJYNAbeUZSuJo3Tc4YBq8XCpzUNP6ey/G3bNYivrLC6BFctgFMSLm5nBATrkX4zjteTSb58dISY4n4muCC2DK4MPrKKtRaqH9OpfhuLObg8nqnBAJ0bmSRP31RGfFhfO2vaOfX0mnLBCfBdc6Hw9cFAuTpf8G6XuHTA3HezBS5a+ilE5FH/auqsm0Cg+5Q6IZAgI71PGVNM/lsf5zfvP3BgakEv/4dkUf95/a2Y4IP2xkMBgUC1NrxhDOZEncPLHB07j3fj61a8Z5E5FFX5Y/YJvg7ZwKBUYEAHTzxiDc2DPZdWWTPpef84WPKicijvpnPOybrxSKfGh4OCQSooe0Bq6rJ6bT+D8ijviVzYZtgTk4ODo4JBKi+eT6x7/A818LnX+CsvNU2yZZKfNzvDwsESITUcGSOjvb1jVdlGMxKhcuCIVOpl8tcEIGm645JTvboFaDBCYaoTVHABIapWq3uaJIXU/RC0+TxkLUOuN10yOu9ZU/jTiYFMUAvNPaqk4f6/W737T/HGdep4DQCrlQSdLmWIXv0QiNAS3uF1rrGxrE9LS2zuwG90ED7C96bhvmiPeEzAAAAAElFTkSuQmCC";
    }
}
