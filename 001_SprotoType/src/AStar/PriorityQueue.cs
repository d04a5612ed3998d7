/*
 * Keeps a binary min-heap in a List and holds each element's Index property equal to its slot, so
 * a caller with an element in hand can re-position it with Update after changing its key. Push
 * sifts a new element up toward slot 0, and Pop moves the last element to the root and sifts it
 * down. Update does whichever of the two is needed. Every swap goes through SwitchElements, so
 * stored Index values stay current. OnCompare decides the order, using the supplied comparer by
 * default, and the smallest element sits at slot 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AStar
{
    internal class PriorityQueue<T> where T : IIndexedObject
    {
        protected IComparer<T> mComparer;
        protected List<T> InnerList = new List<T>();

        public PriorityQueue()
        {
            InnerList = new List<T>();
            mComparer = Comparer<T>.Default;
        }
        public PriorityQueue(IComparer<T> comparer)
        {
            mComparer = comparer;
        }
        public PriorityQueue(IComparer<T> comparer, int capacity)
        {
            mComparer = comparer;
            InnerList.Capacity = capacity;
        }

        /// <summary>
        /// Swaps two slots and rewrites both elements' Index so each again names its own position
        /// in InnerList.
        /// </summary>
        protected void SwitchElements(int i, int j)
        {
            T h = InnerList[i];
            InnerList[i] = InnerList[j];
            InnerList[j] = h;
            {
                T elem_i = InnerList[i];
                elem_i.Index = i;
            }
            {
                T elem_i = InnerList[j];
                elem_i.Index = j;
            }
        }

        /// <summary>
        /// Virtual so a subclass can order slots differently; a negative result means slot i
        /// belongs nearer the root.
        /// </summary>
        protected virtual int OnCompare(int i, int j)
        {
            return mComparer.Compare(InnerList[i], InnerList[j]);
        }

        /// <summary>
        /// Sift-up: the parent of slot p is (p - 1) / 2. For example, a fifth element starts at
        /// slot 4, is compared with slot 1, then with slot 0. Returns the slot where the item
        /// settled.
        /// </summary>
        public int Push(T item)
        {
            int p = InnerList.Count, p2;
            item.Index = InnerList.Count;
            InnerList.Add(item);
            do
            {
                if (p == 0)
                    break;
                p2 = (p - 1) / 2;
                if (OnCompare(p, p2) < 0)
                {
                    SwitchElements(p, p2);
                    p = p2;
                }
                else
                    break;
            } while (true);
            return p;
        }

        /// <summary>
        /// Requires a non-empty queue, because InnerList[0] throws on an empty one. The popped
        /// element gets Index -1 to mark it as out of the heap. Each pass of the sift-down loop
        /// moves p to whichever of the parent, left child 2p+1 and right child 2p+2 is smallest,
        /// and stops once the parent already is.
        /// </summary>
        public T Pop()
        {
            T result = InnerList[0];
            int p = 0, p1, p2, pn;
            InnerList[0] = InnerList[InnerList.Count - 1];
            {
                T elem_i = InnerList[0];
                elem_i.Index = 0;
            }
            InnerList.RemoveAt(InnerList.Count - 1);
            result.Index = -1;
            do
            {
                pn = p;
                p1 = 2 * p + 1;
                p2 = 2 * p + 2;
                if (InnerList.Count > p1 && OnCompare(p, p1) > 0) // links kleiner
                    p = p1;
                if (InnerList.Count > p2 && OnCompare(p, p2) > 0) // rechts kleiner
                    p = p2;

                if (p == pn)
                    break;
                SwitchElements(p, pn);
            } while (true);
            return result;
        }

        /// <summary>
        /// Restores heap order after item's key changed in either direction: it sifts up while item
        /// is smaller than its parent, then sifts down by swapping with the smaller child.
        /// item.Index must hold its current slot.
        /// </summary>
        public void Update(T item)
        {
            int p = InnerList.Count;
            while (item.Index > 0 && OnCompare(item.Index, (item.Index - 1) / 2) < 0)
                SwitchElements(item.Index, (item.Index - 1) / 2);
            do
            {
                int c = 2 * item.Index + 1;
                if (c + 1 < p && OnCompare(c + 1, c) < 0)
                    c = c + 1;
                if (c < p && OnCompare(c, item.Index) < 0)
                    SwitchElements(c, item.Index);
                else
                    break;
            } while (true);
        }

        public T Peek()
        {
            if (InnerList.Count > 0)
                return InnerList[0];
            // An empty queue yields default(T), while Pop throws.
            return default(T);
        }

        public void Clear()
        {
            InnerList.Clear();
        }

        public int Count
        {
            get
            {
                return InnerList.Count;
            }
        }
    }
}
