/*
 * Holds one history record as get/set properties over private fields. The record has an integer
 * Id, a period number kept as text, and seven integers Number1 through Number7; no setter checks
 * its value.
 */
namespace LotteryTick
{
    public class SSQ_History
    {
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Stored as a string, so a period number keeps any leading zeros exactly as given.
        /// </summary>
        private string periodNumber;

        public string PeriodNumber
        {
            get { return periodNumber; }
            set { periodNumber = value; }
        }
        private int number1;

        public int Number1
        {
            get { return number1; }
            set { number1 = value; }
        }
        private int number2;

        public int Number2
        {
            get { return number2; }
            set { number2 = value; }
        }
        private int number3;

        public int Number3
        {
            get { return number3; }
            set { number3 = value; }
        }
        private int number4;

        public int Number4
        {
            get { return number4; }
            set { number4 = value; }
        }
        private int number5;

        public int Number5
        {
            get { return number5; }
            set { number5 = value; }
        }
        private int number6;

        public int Number6
        {
            get { return number6; }
            set { number6 = value; }
        }
        /// <summary>
        /// Like Number1 to Number6, this setter stores any int, so range checks must happen
        /// wherever records are filled.
        /// </summary>
        private int number7;

        public int Number7
        {
            get { return number7; }
            set { number7 = value; }
        }
    }

}
