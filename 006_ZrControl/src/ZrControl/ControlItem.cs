/*
 * Pairs a value with display text. ToString returns the text, and equality looks only at the
 * wrapped value, so two items with the same value but different text are equal.
 */
using System;

namespace ZrControl
{
    public class ControlItem<T>
    {
        private string text;
        private T obj;

        public ControlItem(T obj, string text)
        {
            this.obj = obj;
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }
        public override int GetHashCode()
        {
            // Constant, so items that are equal by value always hash alike whatever their text;
            // every item lands in one bucket.
            return 11;
        }
        public override bool Equals(object obj)
        {
            if (obj is ControlItem<T>)
            {
                return (obj as ControlItem<T>).obj.Equals(this.obj);
            }
            else
            {
                return false;
            }
        }

        public string Text
        {
            get { return text; }
            set { this.text = value; }
        }

        public T Object
        {
            get { return obj; }
            set { obj = value; }
        }
    }
}
