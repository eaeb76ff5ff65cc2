namespace Мельница
{
    //массив целых с индексами от 0, как NullBasedArray массивов Паскаля
    public class map24
    {
        public int[] NullBasedArray;

        public map24(int length = 24)
        {
            NullBasedArray = new int[length];
        }
    }

    //массив массивов с индексами от 1
    public class aray
    {
        private readonly map24[] items;

        protected aray(int count, int length)
        {
            items = new map24[count];
            for (int i = 0; i < count; i++)
                items[i] = new map24(length);
        }

        public map24 this[int i] => items[i - 1];
    }

    public class aray60 : aray //три точки каждой из 20 линий
    {
        public aray60() : base(3, 20) { }
    }

    public class aray24 : aray //x и y каждой из 24 точек
    {
        public aray24() : base(24, 2) { }
    }

    public class aray40 : aray //по каждой из 20 линий: мельница Игрока 1 [0] и Игрока 2 [1] уже засчитана
    {
        public aray40() : base(20, 2) { }
    }
}
