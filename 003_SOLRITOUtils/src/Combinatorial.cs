using System;
using System.Collections;
using System.Collections.Generic;

namespace SOLRITO.Utils
{   
    /// <summary>
    ///-----------------------------------------------------------------------------
    /// Project    : SLIM.Utils
    /// Class      : Combinatorial
    ///-----------------------------------------------------------------------------
    /// <summary>
    /// Provides calculation functions for combinatorial operations.
    /// </summary>
    /// <remarks>
    /// </remarks>
    /// -----------------------------------------------------------------------------
    public class Combinatorial
    {
        /// <summary>
        /// Represents a Permutation of size N.
        /// </summary>
        /// <remarks>
        /// </remarks>
        [Serializable()]
        public class Permutation : IEnumerable, IComparable
        {

            #region Private Members

            //stores the list of items in the permutation
            private List<Object> mItems;

            #endregion

            #region Public Methods

            /// <summary>
            /// Initializes a new instance of the class Permutation.
            /// </summary>
            /// <remarks>
            /// </remarks>
            public Permutation()
            {
                mItems = new List<Object>();
            }

            /// <summary>
            /// Provides access to items at each position in the permutation.
            /// </summary>
            /// <param name="Index">item index.</param>
            /// <returns>Object.</returns>
            /// <remarks>
            /// </remarks>
            public object Item(int Index)
            {
                return mItems[Index];
            }

            /// <summary>
            /// Number of items in the permuation.
            /// </summary>
            /// <returns>Positive integer.</returns>
            /// <remarks>
            /// </remarks>
            public int Count()
            {
                return mItems.Count;
            }

            /// <summary>
            /// Remove item by Index.
            /// </summary>
            /// <param name="Index">Positive integer item index.</param>
            /// <remarks>
            /// </remarks>
            public void RemoveAt(int Index)
            {
                mItems.RemoveAt(Index);
            }

            /// <summary>
            /// Adds an item to the item permutation.
            /// </summary>
            /// <param name="Value">Object</param>
            /// <remarks>
            /// </remarks>
            public void Add(object Value)
            {
                mItems.Add(Value);
            }

            /// <summary>
            /// Inserts an item to the item permutation at a given Index.
            /// </summary>
            /// <param name="Index">Positive integer.</param>
            /// <param name="Value">Item.</param>
            /// <remarks>
            /// </remarks>
            public void Insert(int Index, Object Value)
            {
                mItems.Insert(Index, Value);
            }

            /// <summary>
            /// Gets the enumerator for the collection.
            /// </summary>
            /// <returns>IEnumerator.</returns>
            /// <remarks>
            /// </remarks>
            public IEnumerator GetEnumerator()
            {
                return (IEnumerator)mItems.GetEnumerator();
            }

            /// <summary>
            /// Compare items on permutation to a different permutation object.
            /// </summary>
            /// <param name="Perm">Object.</param>
            /// <returns>Comparison result of (= 0) means both items are the same.</returns>
            /// <remarks>
            /// </remarks>
            public int CompareTo(object Perm)
            {
                //if the object to compare to its nothing
                if (Perm == null)
                {
                    throw new ArgumentException("Object to compare is nothing.");
                }
                if (this.mItems == null)
                {
                    throw new ArgumentException("This object is nothing.");
                }

                // An argument that is not a Permutation throws InvalidCastException.
                Permutation objPerm = (Permutation)Perm;

                //if obj sizes are different
                if (this.mItems.Count != objPerm.Count())
                {
                    throw new ArgumentException("Permutations have different lenghts.");
                }

                //for each item in the permutation
                for (int i = 0; i <= Count() - 1; i++)
                {
                    //if types are different
                    if (Item(i).GetType() != objPerm.Item(i).GetType())
                    {
                        throw new ArgumentException(String.Format("Permutations Item index [{0}] have different types.", i));
                    }                  

                    //else compare
                    int result = ((IComparable)this.Item(i)).CompareTo(objPerm.Item(i));

                    //if not zero they are different
                    if (result != 0)
                    {
                        return result;
                    } //end if result != 0

                } //next item  in collection

                //if got here they are the same
                return 0;
            }

            #endregion

        }//end of class

        /// <summary>
        /// Operations on Permutation object.
        /// </summary>
        /// <remarks>
        /// </remarks>
        [Serializable()]
        public class Permutations
        {

            #region Public members

            /// <summary>
            /// Creates all the possibilities for a collection .
            /// </summary>
            /// <param name="lstValues">Permuation object values.</param>
            /// <returns>Generic list of Permutation objects.</returns>
            /// <remarks>
            /// </remarks>
            public static List<Permutation> GeneratePermutations(ref Permutation lstValues)
            {
                //creates the return object
                List<Permutation> lstRet = new List<Permutation>();

                //if no values
                if (lstValues.Count() == 0)
                {
                    //exit
                    return lstRet;
                }

                //if only one value
                if (lstValues.Count() == 1)
                {
                    //creates permutation
                    Permutation objPermFinal = new Permutation();
                    //adds item
                    objPermFinal.Add(lstValues.Item(0));
                    //stores
                    lstRet.Add(objPermFinal);
                    //exits
                    return lstRet;
                }

                //if more values permute

                //reset list
                lstRet = new List<Permutation>();

                //for each item
                for (int i = 0; i <= lstValues.Count() - 1; i++)
                {
                    //store item value
                    Object currItem = lstValues.Item(i);

                    //creates the ordered recursion value
                    lstValues.RemoveAt(i);

                    List<Permutation> lstNextValues;

                    //gets permutation of the reordered list
                    lstNextValues = GeneratePermutations(ref lstValues);

                    //for each different permutation
                    for (int j = 0; j <= lstNextValues.Count - 1; j++)
                    {
                        //creates permuation
                        Permutation objPermFinal = new Permutation();
                        //inserts the current item
                        objPermFinal.Add(currItem);

                        //for each item in the permutation
                        for (int k = 0; k <= lstNextValues[j].Count() - 1; k++)
                        {
                            //retreive the  item
                            Object objItem = lstNextValues[j].Item(k);

                            //inserts item on the permutation
                            objPermFinal.Add(objItem);

                        }//next k

                        //adds the permuatation to the collection
                        lstRet.Add(objPermFinal);

                    }//next j

                    //recomposes the collection order
                    if (i >= lstValues.Count())
                    {
                        lstValues.Add(currItem);
                    }
                    else
                    {
                        lstValues.Insert(i, currItem);
                    }

                }//next i

                //return
                return lstRet;

            }//end of function

            #endregion

        }//end of class

    }//end of class
}//end of namespace
