using System;
using System.IO;
using Synelix.CardII;
using Xunit;

namespace Province.Game.Tests
{
    public class CardReaderTests
    {
        [Fact]
        public void ReaderReadsTheCardLaidOnTheReader()
        {
            // The card on the reader is the card file in the program's folder (stubs/CardII).
            string card = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CardII.card");
            File.WriteAllText(card, "Name=李小红\nGenderCode=2\nNationCode=03\nBirthday=20010709\nIDCardNo=11010520010709002x\n");
            Reader reader = new Reader();
            try
            {
                reader.Connected = true;
                CardInfo cardInfo;
                Assert.True(reader.ReadCard(out cardInfo), reader.Message);
                PersonInfo person;
                CardIIUtils.CardInfo2PersonInfo(cardInfo, out person);
                Assert.Equal("李小红", person.Name);
                Assert.Equal("女", person.GenderName);
                Assert.Equal("回", person.NationName);
                Assert.Equal(new DateTime(2001, 7, 9), person.Birthdate);
                Assert.Equal("11010520010709002X", person.IDCardNo);
            }
            finally
            {
                reader.Connected = false;
                File.Delete(card);
            }
        }
    }
}
