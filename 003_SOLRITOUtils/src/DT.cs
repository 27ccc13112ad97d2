/*
 * Static helpers for ADO.NET DataTables. They filter and sort rows through DataView and test rows
 * against filter objects. They bulk-edit and aggregate numeric columns, and turn a column into
 * delimited text, a SQL value list or a typed list. They copy structure and rows between tables,
 * map rows to objects and back through reflection, build INSERT scripts, and read or write
 * semicolon-separated text files. Most methods stand alone and take the table as an argument.
 * Several reuse each other: GetColumnIndex gives case-insensitive column lookup for the name-based
 * overloads, CopyDTRowIntoOtherDT does every row copy, and ObjectToDr and DrToObject do the
 * per-object mapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
// //////////////////////
using static SOLRITO.Utils.Misc;
using static SOLRITO.Utils.TextFile;


namespace SOLRITO.Utils
{
/// <summary>
/// Holds no fields and has only static members, so its methods share no state and can be called in
/// any order.
/// </summary>
public class DT
{
    /// <summary>
    /// Returns a new table with the current rows of dt that match strFilterSQL (DataColumn
    /// expression syntax; empty keeps every row), sorted by strSortColumn. dt itself is not
    /// modified. With no sort column, the first column is used, so dt must have at least one column
    /// in that case.
    /// </summary>
    public static DataTable GetFilteredDT(DataTable dt, string strFilterSQL, string strSortColumn = "")
    {
        if (strSortColumn.Length == 0)
            strSortColumn = dt.Columns[0].ColumnName;

        DataView dv = new DataView(dt, strFilterSQL, strSortColumn, DataViewRowState.CurrentRows);

        return dv.ToTable();
    }

    // ********************************************
    public static DataTable GetFilteredOrderedDT(DataTable dt, bool Distinct = false, string SelectColumns = "", BaseFields Filters = null, string SortColumns = "")
    {
        // Filter expression built as an AND of one equality term per field. It stays empty when
        // Filters is null or has no items, and an empty RowFilter keeps every row.
        string strFilterSQL = "";

        if ( Filters != null )
        {
            foreach ( BaseField f in Filters )
            {
                // Template filled in two FormatSql passes: £1£ gets the field name, then @1@ gets
                // the field value, with a different second argument in each call. Two fields
                // produce "(term1) AND (term2)".
                string S = "(£1£=@1@)";
                S = Sql.FormatSql(S, false, "£", false, f.Name);
                S = Sql.FormatSql(S, true , "@", false, f.Value);

                if (strFilterSQL.Length > 0)
                    strFilterSQL += " AND ";

                strFilterSQL += S;
            }
        }

        if (SortColumns.Length == 0)
            SortColumns = dt.Columns[0].ColumnName;

        DataView dv = new DataView(dt, strFilterSQL, SortColumns, DataViewRowState.CurrentRows);
        DataTable A = dv.ToTable();
        DataTable B;
        // With Distinct, the filtered and sorted rows are reduced to distinct combinations of the
        // comma-separated SelectColumns, and only those columns remain. Without it, SelectColumns
        // is ignored and all columns are kept.
        if ( Distinct )
            B = GetDistinctRows(A, SelectColumns);
        else 
            B = A;

        return B;
    }

    /// <summary>
    /// Tests one row against one filter. It returns false when the row or filter is null, the
    /// filter names no column, the column is not in the table (matched case-insensitively through
    /// GetColumnIndex), or the cell is DBNull. Otherwise Filters.FilterValueIncluded decides on the
    /// raw cell value.
    /// </summary>
    public static bool FilterDataRow(DataRow dr, BaseFilter Filter)
    {
        if (dr == null)
            return false;

        if (Filter == null)
            return false;

        string strColName = Filter.ColName;
        if (strColName.Length == 0)
            return false;

        if (GetColumnIndex(dr.Table, strColName) == -1)
            return false;

        // DBNull is mapped to null so that a null cell never passes, whatever the filter says.
        object objValue = dr.IsNull(strColName) ? null : dr[strColName];

        if (objValue == null)
            return false;

        bool blnFilterCondition = Filters.FilterValueIncluded(objValue, Filter);

        return blnFilterCondition;
    }


    /// <summary>
    /// Equality overload: true only when the field's Value.Equals the cell value. There is no
    /// column-existence check here, so an unknown name makes the DataRow indexer throw. Equals on
    /// boxed values is type-sensitive, so an int 5 in the field does not match a long 5 in the
    /// cell.
    /// </summary>
    public static bool FilterDataRow(DataRow dr, BaseField Filter)
    {
        if (dr == null)
            return false;

        if (Filter == null)
            return false;

        string strColName = Filter.Name;
        if (strColName.Length == 0)
            return false;

        object objValue = dr.IsNull(strColName) ? null : dr[strColName];

        if (objValue == null)
            return false;

        bool blnFilterCondition = Filter.Value.Equals(objValue);

        return blnFilterCondition;
    }

    /// <summary>
    /// Logical AND over the filters: the first filter that fails returns false, and later ones are
    /// not evaluated. A null or empty filter collection yields false, so "no filters" matches no
    /// row.
    /// </summary>
    public static bool FilterDataRow(DataRow dr, BaseFilters Filters)
    {
        if (dr == null)
            return false;

        if (Filters == null)
            return false;
        if (Filters.Count == 0)
            return false;

        foreach (BaseFilter Filter in Filters)
        {
            bool B = FilterDataRow(dr, Filter);
            if (!B)
                return false;
        }

        return true;
    }

    // ********************************************
    public static void SetColValue(ref DataTable dt, string strColName, object objVal, string strFilterSQL = "")
    {
        // **************************
        DataRow[] arrDR = dt.Select(strFilterSQL);
        // Assigns objVal to strColName in every row matched by strFilterSQL (an empty filter
        // selects all rows). The rows come from a Select array taken before any assignment, so
        // changing a column used in the filter does not change which rows are visited.
        foreach (DataRow dr in arrDR)
            dr[strColName] = objVal;

        dt.Select("");
    }

    /// <summary>
    /// DataView overload: the view's RowFilter is applied to the whole underlying table. The view's
    /// Sort and row-state setting play no part, and every table row matching the filter is updated.
    /// </summary>
    public static void SetColValue(ref DataView dv, string strColName, object objVal)
    {
        // **************************
        DataRow[] arrDR = dv.Table.Select(dv.RowFilter);
        foreach (DataRow dr in arrDR)
            dr[strColName] = objVal;
    }
    // ********************************************
    public static object GetColValue(string strColName,
                                     ref DataTable dt            , string strFilterSQL)
    {
        // Returns strColName from the first row matched by strFilterSQL, or null when nothing
        // matches. A DBNull cell comes back as DBNull.Value, not null, so callers need to test for
        // both.
        DataRow[] arrDR = dt.Select(strFilterSQL);
        object objVal;
        if  (arrDR.GetLength(0) > 0)              
              objVal = arrDR[0][strColName];
        else  objVal = null;

        dt.Select("");
        return objVal;
    }
    // ********************************************
    public static void DeleteRows(ref DataTable dt  , string strColName,
                                  string strValue)
    {
        // Walks backwards so that RemoveAt does not shift the indices of rows still to be visited;
        // going forwards would skip the row after each removal. Cells are compared as text through
        // Conv.FStr, so strValue must equal the cell's string form.
        for (int intIdx = dt.Rows.Count - 1; intIdx >= 0; intIdx += -1)
        {
            string strStr = Conv.FStr(dt.Rows[intIdx][strColName]);
            if (strStr == strValue)
                dt.Rows.RemoveAt(intIdx);
        }
    }
    // ********************************************
    public static void AddValue2Cell(ref DataTable dt       , string strColValue,
                                    double dblChange        , string strColID   ,
                                    string strID            , bool blnIgnoreError = false)
    {
        string strKeyID;
        double dblCellVal;

        // Finds the first row whose strColID cell, read as text, equals strID, and adds dblChange
        // to that row's strColValue cell read as a double. For example, a cell of 10 with
        // dblChange -2.5 becomes 7.5. Later rows with the same key are not touched.
        foreach (DataRow dr in dt.Rows)
        {
            strKeyID = (Conv.FStr(dr[strColID]));
            if (strID == strKeyID)
            {
                dblCellVal = Conv.FDbl(dr[strColValue]);
                dr[strColValue] = dblChange + dblCellVal;
                return ;
            }
        }
        
        // Reached only when no key matched. Throws unless blnIgnoreError is set, in which case the
        // table is left unchanged.
        if (!blnIgnoreError)
        { 
            string strMsg = string.Format("Não existe nenhum registo na DT com chave ID: [{0}].", strID);
            throw new Exception(strMsg);
        }    
    }
    // ********************************************
    public static void ChangeColNumericValue(ref DataTable dt        , string strColName     ,
                                             string strOperation     , double dblOperand    ,
                                             string strFilterSQL="")
    {
        double dblValue;

        // An empty table returns before strOperation is looked at. A filter that selects no rows
        // also never reaches the switch, so an invalid operation only throws when at least one row
        // is selected.
        if (dt.Rows.Count == 0)
            return;

        DataRow[] arrDR = dt.Select(strFilterSQL);

        foreach (DataRow dr in arrDR)
        { 
            dblValue = Conv.FDbl(dr[strColName]);

            // Each selected cell is read as a double and replaced by the result, so the column
            // receives double values. For example, "/" with operand 4 turns 10 into 2.5. Division
            // by zero yields infinity or NaN instead of throwing, since the arithmetic is in
            // doubles.
            switch (strOperation.ToUpper())
            {
              case "+":
                   dr[strColName] = dblValue + dblOperand;
                   break;
              case "-":
                   dr[strColName] = dblValue - dblOperand;
                   break;
              case "*":
                   dr[strColName] = dblValue * dblOperand;
                   break;
              case "/":
                   dr[strColName] = dblValue / dblOperand;
                   break;
              // An unknown operation throws on the first selected row before anything is assigned,
              // so no row is partly changed.
              default:
                // **************
                string strMsg = string.Format("Operação inválida: [{0}].", strOperation);
                throw new Exception(strMsg);
            }
        }

        dt.Select("");
        return;
    }
    // ********************************************
    public static double ComputeColAggregate(DataTable dt, string strColumn, Misc.enuAGGREGATE_TYPES enuAggregateType, string strFilterSQL = "")
    {
        // Sum, count, min and max are gathered in one pass over the rows matched by strFilterSQL,
        // and the requested aggregate is picked afterwards. Min and max start at the double
        // extremes so the first value replaces both. For example, values 2, 4 and 9 give COUNT 3,
        // SUM 15, MEAN 5, MAX 9 and MIN 2.
        double dblVal, dblSum = 0.0, dblMean = 0.0, dblMin = double.MaxValue, dblMax = double.MinValue;
        int intCount = 0;

        // Only an empty table short-circuits to 0. A filter that matches nothing on a non-empty
        // table gives COUNT 0, SUM 0, MEAN NaN (0/0), MAX double.MinValue and MIN double.MaxValue.
        if (dt.Rows.Count == 0)  return 0.0;

        DataRow[] arrDR = dt.Select(strFilterSQL);

        foreach (DataRow dr in arrDR)
        {
            // Every selected row is counted, including cells whose Conv.FDbl result stands for
            // DBNull or text, so such cells also affect MEAN through the count.
            dblVal =  Conv.FDbl(dr[strColumn]);
            dblSum += dblVal;

            if (dblVal > dblMax) dblMax = dblVal;
            if (dblVal < dblMin) dblMin = dblVal;

            intCount++;
        }
        dt.Select("");

        // **************
        if (enuAggregateType == Misc.enuAGGREGATE_TYPES.COUNT)
            return intCount;
        else
        // **************
        if (enuAggregateType == Misc.enuAGGREGATE_TYPES.SUM)
            return dblSum;
        else
        if (enuAggregateType == Misc.enuAGGREGATE_TYPES.MEAN)
            return dblSum / intCount;
        else
        if (enuAggregateType == Misc.enuAGGREGATE_TYPES.MAX)
            return dblMax;
        else
        if (enuAggregateType == Misc.enuAGGREGATE_TYPES.MIN)
            return dblMin;
        else 
        {
            string strMsg = string.Format("Função agregadora inválida: [{0}].", enuAggregateType.ToString());
            throw new Exception(strMsg);
        }
    }
    // ********************************************
    public static string ComputeColList(DataTable dt, int ColIndex, string TokenBeginMark, string TokenEndMark, string TokenSeparator)
    {
        // Concatenates every row's value in column ColIndex, wrapping each as TokenBeginMark +
        // value + TokenEndMark and joining with TokenSeparator. For example, values A and B with
        // quote marks and "," give 'A','B'. The marks may be empty but the separator may not, and
        // an empty table returns an empty string.
        if (dt == null)
            throw new Exception("DataTable was not supplied.");

        if ((ColIndex < 0) || (ColIndex >= dt.Columns.Count))
            throw new Exception("DT Column index out of bounds.");

        TokenSeparator = Conv.FStr(TokenSeparator);
        if (TokenSeparator.Length == 0)
            throw new Exception("Token Separator was not supplied.");

        string lstStr = "";

        try
        { 
            foreach (DataRow dr in dt.Rows)
            {
                string Str = Conv.FStr(dr[ColIndex]);

                // The separator is added only when text has already been accumulated. If the
                // leading tokens are empty (empty value and empty marks), no separator is placed
                // for them.
                if (lstStr.Length > 0)
                    lstStr += TokenSeparator;

                lstStr += TokenBeginMark + Str + TokenEndMark;
            }

            return lstStr;

        }
        catch (Exception ex)
        {
            throw new Exception("Error building List from DT column.", ex);
        }

    }

    /// <summary>
    /// Name-based overload: the column is resolved case-insensitively through GetColumnIndex, and a
    /// missing name throws before the index overload runs.
    /// </summary>
    public static string ComputeColList(DataTable dt, string ColName, string TokenBeginMark, string TokenEndMark, string TokenSeparator)
    {
        int ColIndex = GetColumnIndex(dt, ColName);
        if (ColIndex == -1)
            throw new Exception(string.Format("DT Column does not exist: [{0}].", ColName));

        return ComputeColList(dt, ColIndex, TokenBeginMark, TokenEndMark, TokenSeparator);
    }

    // ********************************************
    public static bool Compare2DataRows(DataTable dt, int intRow1, int intRow2)
    {
        // Only a null table throws; an out-of-range row index returns false.
        if (dt == null)
            throw new Exception("DataTable was not supplied.");

        if (intRow1 < 0)                            return false;
        if (intRow1 > dt.Rows.Count - 1)            return false;
        if (intRow2 < 0)                            return false;
        if (intRow2 > dt.Rows.Count - 1)            return false;

      
        for (int intCol = 0; intCol <= dt.Columns.Count - 1; intCol++)
        {
            string strColName = dt.Columns[intCol].ColumnName;
            object objVal1 = dt.Rows[intRow1][strColName];
            object objVal2 = dt.Rows[intRow2][strColName];
            // Cells are compared column by column with object.Equals, which requires equal runtime
            // types. Two DBNull cells compare equal, since DBNull.Value is a single shared
            // instance. The first differing column ends the check with false.
            if (!(objVal1.Equals(objVal2)))
                return false;
        }

        return true;

    }
    // ********************************************
    public static DataTable Clone(DataTable dt)
    {
        DataSet ds                                              = new DataSet();

        try
        { 
            // A table can belong to only one DataSet. If dt already belongs to one, Add throws and
            // the error is rethrown with the message text only. Copy duplicates both schema and
            // data; the copy is taken out of the copied DataSet and returned on its own.
            ds.Tables.Add(dt);
            DataTable dtCopy                                    = ds.Copy().Tables[0];
            dtCopy.DataSet.Tables.Remove(dtCopy);
            return dtCopy;
        }
        catch (Exception ex)
        {
            string          strMsg  = string.Format("Erro ao clonar DataTable.{0}{1}", Environment.NewLine, ex.Message);
            throw new Exception(strMsg);
        }
        finally
        {
            // dt is detached again whether or not Copy succeeded, but only when this method
            // attached it. A dt that already belonged to another DataSet, which made Add fail,
            // stays where it was.
            if (dt.DataSet == ds) ds.Tables.Remove(dt);
            ds.Dispose()                                        ; ds  = null;
        
        }
    }
    // ********************************************
    public static DataTable CopyDTStrcutIntoAnotherDT(DataTable dt)
    {
        try
        { 
            // Creates a new, empty table named after the source with " new" appended, with only
            // each column's name and data type. Keys, constraints, defaults, expressions and rows
            // are not carried over. A null source gives null.
            if (dt == null) return null;

            DataTable dtDst = new DataTable(dt.TableName + " new");
            foreach (DataColumn dc in dt.Columns)
                dtDst.Columns.Add(new DataColumn(dc.ColumnName, dc.DataType));

            return dtDst;
        }
        catch (Exception ex)
        {
            throw ;
        }

    }
        
    // ********************************************
    public static void CopyDTRowIntoOtherDT(DataTable dtSrc, DataTable dtDst, int intRow)
    {
        // Both tables are required, and intRow must index an existing source row. ImportRow then
        // adds a copy of that row to dtDst, matching columns by name and keeping the row's current
        // and original values and its RowState.
        if (dtSrc == null)
            throw new Exception("Source DT was not supplied.");

        if (dtDst == null)
            throw new Exception("Destination DT was not supplied.");

        if ((intRow < 0) || (intRow >= dtSrc.Rows.Count))
        {
            string strMsg = string.Format("Invalid Datatable [{0}] Row index [{1}]; must be within [0-{2}].", dtDst.TableName, intRow, dtSrc.Rows.Count - 1);
            throw new Exception(strMsg);
        }

        try
        { 
            DataRow dr = dtSrc.Rows[intRow];

            dtDst.ImportRow(dr);
        }
        catch (Exception ex)
        {
            throw;
        }
    }
    // ********************************************
    public static void CopyDTIntoOtherDT(ref DataTable dtSrc, ref DataTable dtDst)
    {
        if (dtSrc == null)
            throw new Exception("Source DT was not supplied.");

        if (dtDst == null)
            throw new Exception("Destination DT was not supplied.");


        try
        { 
            // Appends every source row in order and leaves rows already in dtDst in place, so
            // calling it twice duplicates the rows. If one row fails, the exception propagates and
            // rows copied before it stay in dtDst.
            for (int intRow = 0; intRow <= dtSrc.Rows.Count - 1; intRow++)
                CopyDTRowIntoOtherDT(dtSrc, dtDst, intRow);
        }
        catch
        {
            throw;
        }
    }
    // ********************************************
    public static DataTable CopyDT(DataTable dtOrg)
    {
        try
        { 
            // Builds the column-only copy first, then imports each row. The result shares no
            // DataRow objects with dtOrg, and a null dtOrg returns null.
            DataTable dtNew = CopyDTStrcutIntoAnotherDT(dtOrg);
            //  *******************************
            if (dtNew == null)  return dtNew;

            for (int intRow = 0; intRow <= dtOrg.Rows.Count - 1; intRow++)
                CopyDTRowIntoOtherDT(dtOrg, dtNew, intRow);

            return dtNew;
        } 
        catch
        {
            throw;
        }
    }
    // ********************************************
    public static DataTable GetDistinctRows(DataTable dt, string strFields, string strDelimiter = ",")
    {
        DataTable dtDistinct;

        // strFields is split on strDelimiter into column names. ToTable(true, ...) then keeps only
        // those columns and one row per distinct combination of their values. For example, rows
        // (A,1), (A,2) and (B,1) with strFields "Col1" give rows A and B. This goes through
        // dt.DefaultView, so any RowFilter or Sort already set on that view applies too.
        if (dt == null) return null;

        dtDistinct           = new DataTable("Distinct");

        List<string> lstCols = Strs.Split2List(strFields, strDelimiter);

        dtDistinct           = dt.DefaultView.ToTable(true, lstCols.ToArray());

        return dtDistinct;
    }
    // ********************************************
    public static DataTable GetOrderedRows(DataTable dt, string strFields)
    {
        // Sets Sort on dt.DefaultView itself. The shared view stays sorted for later users of
        // dt.DefaultView, such as GetDistinctRows. strFields uses DataView sort syntax, for
        // example "Name ASC, Qty DESC".
        if (dt == null) return null;

        DataView dtView      = dt.DefaultView;
                 dtView.Sort = strFields;

        return dtView.ToTable();
    }
    // ********************************************
    public static string DtToString(ref DataTable dt)
    {
        // Builds a tab-separated text dump: one line of column captions, then one line per row of
        // each cell's ToString, where DBNull prints as empty. Every field, the last included, is
        // followed by a tab. A table with no rows returns an empty string, without the header
        // line.
        string strStr = "";

        if (dt.Rows.Count == 0) return "";

        // Loop through the collection and display the data in each row
        for (int intIdx = 0; intIdx <= dt.Columns.Count - 1; intIdx++)
            strStr = strStr + dt.Columns[intIdx].Caption + "\t";

        strStr += Environment.NewLine;

        foreach (DataRow dr in dt.Rows)
        {
            for (int intIdx = 0; intIdx <= dt.Columns.Count - 1; intIdx++)
            {
                string strCol = dr[intIdx].ToString();
                strStr = strStr + strCol + "\t";
            }

            strStr += Environment.NewLine;
        }

        return strStr;
    }

    // ********************************************
    public static void DrToObject(ref DataTable dt, int intRow, ref object obj, bool blnIgnoreMissingField = false)
    {
        // Copies each column of row intRow into the property of obj with the same name through
        // Reflection.SetObjPropertyValue. obj is passed by ref but only its properties are set. An
        // out-of-range intRow fails at Rows[intRow] and is reported through the wrapped exception.
        int intIdx;
        string strCol = "";
        DataRow dr;
        object objVal = "";

        if (dt == null)
            throw new Exception("DataRow was not supplied.");

        if (obj == null)
            throw new Exception("Destination Object was not supplied.");


        try
        {
            dr = dt.Rows[intRow];

            for (intIdx = 0; intIdx <= dt.Columns.Count - 1; intIdx++)
            {
                strCol = dt.Columns[intIdx].ColumnName;
                objVal = dr[intIdx];

                Reflection.SetObjPropertyValue(obj, strCol, objVal, true, blnIgnoreMissingField);
            }
        }
        catch (Exception ex)
        {
            // objVal starts as an empty string, so this message can still be built when the
            // failure happens before the first cell is read.
            string strMsg = string.Format("Error Filling Class [{0}], Property [{1}], with value [{2}].", obj.GetType().Name, strCol, objVal.ToString());
            throw new Exception(strMsg, ex);
        }
    }

    // ********************************************
    public static void DtToObjectColl(ref DataTable dt, ref object[] objDst, System.Type objType, bool blnIgnoreMissingField = false)
    {
        // Creates one objType instance per row with its parameterless constructor, fills it
        // through DrToObject and stores it at the same index. objDst must already be allocated
        // with at least dt.Rows.Count slots. intRow lives outside the loop so that the failing row
        // index reaches the error message.
        int intRow = 0;

        try
        {
            for (intRow = 0; intRow <= dt.Rows.Count - 1; intRow++)
            {
                object obj = Activator.CreateInstance(objType);
                DrToObject(ref dt, intRow, ref obj, blnIgnoreMissingField);
                objDst[intRow] = obj;
            }
        }
        catch (Exception ex)
        {
            string strMsg = string.Format("Error dumping DataTable to object list: Row index [{0}].", intRow);
            throw new Exception(strMsg);
        }



    }


    // ********************************************
    public static void ObjectToDr(ref DataTable dt, object obj, bool blnIgnoreMissingField = false)
    {
        // Appends one new row whose columns are filled from the same-named properties of obj, read
        // through Reflection.GetObjPropertyValue. Only dt's columns drive the mapping, so extra
        // properties are ignored. The row is added after every column is set, so a failure adds no
        // row.
        string strCol = "";

        if (dt == null)
            throw new Exception("DataTable was not supplied.");

        if (obj == null)
            throw new Exception("Source Object was not supplied.");

        try
        {
            DataRow dr = dt.NewRow();

            foreach (DataColumn itmCol in dt.Columns)
            {
                strCol = itmCol.ColumnName;
                object objVal = Reflection.GetObjPropertyValue(obj, strCol, blnIgnoreMissingField);
                dr[strCol] = objVal;
            }

            dt.Rows.Add(dr);
        }
        catch (Exception ex)
        {
            string strMsg = string.Format("Error Filling DT from Class [{0}].", obj.GetType().Name);
            throw new Exception(strMsg, ex);
        }
    }

    // ********************************************
    public static DataTable ObjectCollToDT(ref System.Collections.IList objColl, string strSELECT, System.Type objType, bool blnIgnoreMissingField = false)
    {
        // A null or empty collection returns null before strSELECT is even checked. Otherwise it
        // builds a table named after objType with one column per comma-separated, trimmed name in
        // strSELECT, typed by that property, and adds one row per item through ObjectToDr.
        string strCol = "";

        if (objColl == null) return null;

        if (objColl.Count == 0) return null;

        DataTable dt = new DataTable(objType.Name);

        strSELECT = Conv.FStr(strSELECT);
        if (strSELECT.Length == 0)
            throw new Exception("SELECT param is empty.");

        try
        {
            foreach (string itmCol in strSELECT.Split(','))
            {
                strCol = itmCol.Trim();
                // GetProperty is case-sensitive and returns null for an unknown name, so
                // PropertyType then throws and the catch reports the name held in strCol. A
                // Nullable<T> property type makes Columns.Add throw, since DataColumn does not
                // accept it.
                Type objColType = objType.GetProperty(strCol).PropertyType;

                dt.Columns.Add(new DataColumn(strCol, objColType));
            }

            dt.Rows.Clear();
            foreach (object obj in objColl)
                ObjectToDr(ref dt, obj, blnIgnoreMissingField);

            return dt;
        }
        catch (Exception ex)
        {
            string strMsg = string.Format("Error dumping obj Collection [{0}] to DataTable, for Column [{1}].", objColl.GetType().Name, strCol);
            throw new Exception(strMsg);
        }



    }

    // ********************************************
    public static List<T> DtToList<T>(DataTable dt)
        where T : class, new()
    {
        try
        {
            // Maps each row to a new T. Every public property whose name is a column of dt is set
            // from the cell through Convert.ChangeType to the property's type. A per-property
            // failure, such as a DBNull cell for a value type, is swallowed and the property keeps
            // its default. A failure outside that loop, such as a null dt, makes the method return
            // null instead of throwing.
            List<T> list = new List<T>();

            foreach (var row in dt.AsEnumerable())
            {
                T obj = new T();

                foreach (var prop in obj.GetType().GetProperties())
                {
                    try
                    {
                        PropertyInfo propertyInfo = obj.GetType().GetProperty(prop.Name);
                        if (dt.Columns.Contains(prop.Name))
                        { 
                            object objVal = Convert.ChangeType(row[prop.Name], propertyInfo.PropertyType);
                            propertyInfo.SetValue(obj, objVal, null);
                        }
                    }
                    catch
                    {

                    }
                }

                list.Add(obj);
            }

            return list;
        }
        catch
        {
            return null;
        }


    }



    // ********************************************
    public static int GetColumnIndex(System.Data.DataTable dt, string ColumnName)
    {
        // Case-insensitive search that upper-cases both names with the current culture. It returns
        // the index of the first match, or -1. A null ColumnName throws.
        ColumnName = ColumnName.ToUpper();

        for (int i = 0; i < dt.Columns.Count; i++)
        {
            if (dt.Columns[i].ColumnName.ToUpper() == ColumnName)
                return i;
        }

        return -1; // Column not found
    }

    // ********************************************
    public static void CheckFieldsDT(System.Data.DataTable dt, ref object obj)
    {
        // Throws on the first column that has no matching property on obj, according to
        // Reflection.CheckObjPropertyExist. Properties without a column are not checked, so the
        // test runs in one direction only.
        string strCol = "";

        if (dt == null)
            throw new Exception("DataRow was not supplied.");

        if (obj == null)
            throw new Exception("Destination Object was not supplied.");


        for (int intIdx = 0; intIdx <= dt.Columns.Count - 1; intIdx++)
        {
            strCol = dt.Columns[intIdx].ColumnName;
            bool B = Reflection.CheckObjPropertyExist(obj, strCol);
            if (!B)
               throw new Exception(string.Format("DataTable column [{0}] does not exist on object [{1}].", strCol, obj.GetType().Name));
        }
    }

    // ********************************************
    public static bool Compare2DTstructure(System.Data.DataTable dt1, System.Data.DataTable dt2, ref string strMsg, bool blnExactType = false)
    {
        // Checks that every column of dt1 exists in dt2 under the exact, case-sensitive name and
        // with a compatible type. Columns that exist only in dt2 are not examined. It returns at
        // the first problem, with strMsg describing it, and strMsg is empty on success.
        strMsg = "";

        if (dt1 == null)
        {
            strMsg = "DataTable1 not supplied.";
            return false;
        }
        if (dt2 == null)
        {
            strMsg = "DataTable2 not supplied.";
            return false;
        }

        foreach (DataColumn col1 in dt1.Columns)
        {
            string colName1 = col1.ColumnName;

            bool colFound = false;
            // The inner loop keeps going after a match; colFound only records that some dt2 column
            // had the name.
            foreach (DataColumn col2 in dt2.Columns)
            {
                string colName2 = col2.ColumnName;
                if (colName1 == colName2)
                {
                    colFound = true;
                    System.Type type1 = col1.DataType;
                    System.Type type2 = col2.DataType;

                    if (type1 != type2)
                    {
                        if (blnExactType)
                        {
                            strMsg = string.Format("Column [{0}] has different Types: [{1}]<>[{2}].", colName1, type1.FullName, type2.FullName);
                            return false;
                        }

                        // Without blnExactType, differing types are rejected only when dt2's type
                        // is in the integer group here (byte, short, int, long, decimal) and dt1's
                        // is not, or dt2's is float or double and dt1's is not. For example, int
                        // vs long passes, string vs int fails, int vs string passes, and int vs
                        // double fails.
                        bool Int1 = false;
                        bool Real1 = false;

                        if (type1 == typeof(byte)) Int1 = true;
                        if (type1 == typeof(short)) Int1 = true;
                        if (type1 == typeof(int)) Int1 = true;
                        if (type1 == typeof(long)) Int1 = true;
                        if (type1 == typeof(decimal)) Int1 = true;

                        if (type1 == typeof(float)) Real1 = true;
                        if (type1 == typeof(double)) Real1 = true;

                        bool Int2 = false;
                        bool Real2 = false;

                        if (type2 == typeof(byte)) Int2 = true;
                        if (type2 == typeof(short)) Int2 = true;
                        if (type2 == typeof(int)) Int2 = true;
                        if (type2 == typeof(long)) Int2 = true;
                        if (type2 == typeof(decimal)) Int2 = true;

                        if (Int2 && !Int1)
                        {
                            strMsg = string.Format("Column [{0}] has non compatible Types: [{1}]<>[{2}].", colName1, type1.FullName, type2.FullName);
                            return false;
                        }

                        if (type2 == typeof(float)) Real2 = true;
                        if (type2 == typeof(double)) Real2 = true;

                        if (Real2 && !Real1)
                        {
                            strMsg = string.Format("Column [{0}] has non compatible Types: [{1}]<>[{2}].", colName1, type1.FullName, type2.FullName);
                            return false;
                        }

                    }
                }


            }
            // ********************
            if (!colFound)
            {
                strMsg = string.Format("Column [{0}] was not found on DtaTable 2.", colName1);
                return false;
            }


        }

        return true;
    }


    // ********************************************
    public static string BuildSql_SaveDT_Insert(ref DataTable dt, string strTblName)
    {
        // monta o script de inserção dos dados. Se não existir nada, retorna stringvazia.
        if (dt == null)
            throw new Exception("DataTable was not supplied.");

        if (dt.Columns.Count == 0)
            throw new Exception("DataTable has no columns.");

        if (strTblName.Length == 0)
            throw new Exception("DB Table name was not supplied.");

        // ***************************
        if (dt.Rows.Count == 0) return "";

        string strCol;
        string strCols = "";
        string strCom, strSQL, strScript;

        // The column list is the DataTable column names as they are, joined with commas after the
        // trailing comma is cut. Columns Id and Name give "Id,Name", and the same list is used for
        // every statement.
        for (int intCol = 0; intCol <= dt.Columns.Count - 1; intCol++)
        {
            strCol = dt.Columns[intCol].ColumnName;
            strCols += strCol + ",";
        }

        strCols = strCols.Substring(0, strCols.Length - 1);

        strScript = "";

        foreach (DataRow dr in dt.Rows)
        {
            strCom = "";

            for (int intCol = 0; intCol <= dt.Columns.Count - 1; intCol++)
            {
                strCol = dt.Columns[intCol].ColumnName;
                object objVal = dr[intCol];
                // Non-null cells go through Conv.FGeneric with their own runtime type before
                // formatting. DBNull.Value is handed to FormatSql unchanged.
                if (objVal != DBNull.Value) objVal = Conv.FGeneric(objVal, objVal.GetType());
                
                // Each value fills the @1@ placeholder through Sql.FormatSql, and the values are
                // comma-joined in column order so they line up with strCols.
                strCom +=  Sql.FormatSql( "@1@", true, "@", true, objVal) + ",";
            }

            strCom = strCom.Substring(0, strCom.Length - 1);

            // One INSERT statement per row, each ended by Environment.NewLine and with no
            // semicolon. strTblName and the column names are inserted as given.
            strSQL = string.Format("INSERT INTO {0} ( {1} ) VALUES ( {2} )", strTblName, strCols, strCom);

            strScript = strScript + strSQL + Environment.NewLine;
        }

        return strScript;
    }

    // ********************************************
    public static string DtColToSqlSet(DataTable dt, int ColIndex)
    {
        // Joins the column's values with commas and no spaces. Each value is first turned into
        // text by Conv.FStr and then formatted by Sql.FormatSql, so every value is passed as a
        // string whatever the column type. An empty table gives an empty string.
        if (dt == null)
            throw new Exception("DataTable was not supplied.");

        if ((ColIndex < 0) || (ColIndex >= dt.Columns.Count))
            throw new Exception("DT Column index out of bounds.");

        string lstStr = "";

        try
        {
            foreach (DataRow dr in dt.Rows)
            {
                string Str = Conv.FStr(dr[ColIndex]);

                if (lstStr.Length > 0)
                    lstStr += ",";

                lstStr += Sql.FormatSql("@1@", true, "@", false, Str);
            }

            return lstStr;

        }
        catch (Exception ex)
        {
            throw new Exception("Error building SQL Set from DT column.", ex);
        }
    }

    /// <summary>
    /// Name-based overload: it also rejects an empty name, then resolves the column
    /// case-insensitively through GetColumnIndex.
    /// </summary>
    public static string DtColToSqlSet(ref DataTable dt, string ColName)
    {
        if (dt == null)
            throw new Exception("DataTable was not supplied.");

        if (ColName.Length == 0)
            throw new Exception("Column name was not supplied.");

        int ColIndex = GetColumnIndex(dt, ColName);
        if ( ColIndex == -1 )
            throw new Exception(string.Format("DT Column does not exist: [{0}].", ColName));

        return DtColToSqlSet(dt, ColIndex);
    }

    // ********************************************
    public static List<T> DtColToList<T>(System.Data.DataTable dt, int ColIndex)
    {
        // Each cell is unboxed with a direct cast, so T must match the column's stored type
        // exactly. An int column read as long, or a DBNull cell with any T other than object,
        // throws InvalidCastException, which is wrapped.
        if (dt == null)
            throw new Exception("DataTable was not supplied.");

        if ((ColIndex < 0) || (ColIndex >= dt.Columns.Count))
            throw new Exception("DT Column index out of bounds.");

        List<T> lstStr = new List<T>();

        try
        {
            foreach (DataRow dr in dt.Rows)
            {
                T Val = (T)dr[ColIndex];
                lstStr.Add(Val);
            }

            return lstStr;

        }
        catch (Exception ex)
        {
            throw new Exception("Error building List from DT column.", ex);
        }
    }


    /// <summary>
    /// Same checks as the DtColToSqlSet name overload, then delegates to the index overload.
    /// </summary>
    public static List<T> DtColToList<T>(ref DataTable dt, string ColName)
    {
        if (dt == null)
            throw new Exception("DataTable was not supplied.");

        if (ColName.Length == 0)
            throw new Exception("Column name was not supplied.");

        int ColIndex = GetColumnIndex(dt, ColName);
        if (ColIndex == -1)
            throw new Exception(string.Format("DT Column does not exist: [{0}].", ColName));

        return DtColToList<T>(dt, ColIndex);
    }

    // ********************************************
    // ********************************************
    // ********************************************
    public static DataTable LoadCSV2DT(string strPathFile)
    {
        // Works in two passes. The UTF-8 lines are first filtered and cleaned into one buffer,
        // which is written to a user temp file. That file is then read back and parsed: the first
        // line gives the column names and every later line gives one row.
        try
        {
            if (!File.Exists(strPathFile))
                throw new Exception(string.Format("File does not exist: [{0}].", strPathFile));

            List<string> lstFile = new List<string>();
            // The source file is read as UTF-8.
            TextFile.Read2ArrayList(strPathFile, ref lstFile, false, System.Text.Encoding.UTF8);

            StringBuilder sb = new StringBuilder("");
            bool blnFirst = true;
            foreach (string Line in lstFile)
            {
                string lstLine = Line;
                bool lstLineIncluded = true;
                if (lstLineIncluded)
                {

                    // A line is dropped when it is empty, or when, after trimming spaces and
                    // removing every ";", Strs.TrimAll leaves nothing. This drops separator-only
                    // lines such as ";;;".
                    if (lstLine.Length == 0) lstLineIncluded = false;
                }

                if (lstLineIncluded)
                {
                    lstLine = Strs.TrimStart(lstLine, ' ');
                    lstLine = Strs.TrimEnd(lstLine, ' ');
                    if (Strs.TrimAll(Strs.Replace(lstLine, ";", "")).Length == 0) lstLineIncluded = false;
                }

                if (lstLineIncluded && (lstLine.Length == 0))
                    lstLineIncluded = false;

                // Only the first kept line, the header, goes through ReplaceNonASCII and
                // RemoveNonPrintableChars. Column names are cleaned this way, while data lines
                // keep their characters as read.
                if (lstLineIncluded && blnFirst)
                {
                    lstLine = Strs.ReplaceNonASCII(lstLine);
                    lstLine = Strs.RemoveNonPrintableChars(lstLine);
                    blnFirst = false;
                }


                if (lstLineIncluded)
                {
                    // Kept lines are rejoined with "\n", whatever line endings the file originally
                    // used.
                    lstLine += "\n";
                    sb.Append(lstLine);
                }
            }


            String newStrFile = sb.ToString();
            // Throws when every line was dropped, before any temp file is written.
            if (newStrFile.Length == 0)
                throw new Exception(string.Format("File has no lines; or all lines are empty: [{0}].", strPathFile));

            // The cleaned text goes to a temporary file and is read back with Read2ArrayList using
            // its default arguments this time.
            string strTmpFile = Env.UserTempFilename();
            TextFile.AppendLine(strTmpFile, newStrFile);

            // ******************************
            DataTable newDT = new DataTable();
            try
            {
                List<string> lstStr = null;
                TextFile.Read2ArrayList(strTmpFile, ref lstStr);

                if (lstStr.Count > 0)
                { 
                    // ************************
                    List<string> lstCols = Strs.Split2List(lstStr[0], ";");

                    if (lstCols.Count > 0)
                    { 
                        // Every column is typed string and allows nulls. A header name that
                        // repeats makes Columns.Add throw, since column names in one table must
                        // differ.
                        foreach (string strCol in lstCols)
                        {
                            DataColumn dcCol = new DataColumn(strCol, typeof(string));
                            dcCol.AllowDBNull = true;
                            newDT.Columns.Add(dcCol);
                        }

                        for (int i = 1; i <= lstStr.Count - 1; i++)
                        {
                            // Data lines are split with extra Split2List arguments (-1, false)
                            // that the header split does not use. Empty fields become null and are
                            // stored as DBNull. Rows.Add fills columns by position, so a line with
                            // more fields than columns throws, while a shorter line leaves the
                            // remaining columns null.
                            List<string> lstRow = Strs.Split2List(lstStr[i], ";", -1, false);

                            for ( int j = 0; j < lstRow.Count; j++)
                            { 
                                if ( lstRow[j] == "" )
                                    lstRow[j] = null;
                            }

                            newDT.Rows.Add(lstRow.ToArray());
                        }

                    }
                }

                File.Delete(strTmpFile, true);

            }
            catch (Exception ex)
            {
                newDT = null;
                throw;
            }

            // ***************
            return newDT ;
        }
        catch (Exception ex)
        {
            throw;
        }

    }

    // ********************************************
    public static void LoadDT2CSV(string strPathFile, DataTable dt)
    {
        try
        {
            // intColLimit is the index of the second-to-last column. The inner loop writes every
            // column but the last followed by ";", and the last is then written with a newline, so
            // three columns give "a;b;c".
            int intColLimit = dt.Columns.Count - 2;
            string strLine = "";
            File.Delete(strPathFile, true);
         
            for ( int intCol = 0; intCol <= dt.Columns.Count - 1; intCol ++ )
            {
                string strCol = dt.Columns[intCol].ColumnName;
                // Header names lose every "#" and their leading spaces, and are joined by ";" with
                // the trailing one cut before the newline.
                strCol = Strs.Replace(strCol, "#", "");
                strCol = Strs.TrimStart(strCol, ' ');
                strLine += strCol + ";";
            }
            strLine = Strs.SubString(strLine, 0, strLine.Length - 1) + Environment.NewLine;

            StringBuilder sbLine = new StringBuilder(strLine);

            for (int intRow = 0; intRow <= dt.Rows.Count - 1; intRow ++)
            {
                DataRow dr = dt.Rows[intRow];
                // Cells are written through StringBuilder.Append(object), that is their ToString,
                // with no quoting. DBNull writes as an empty field, which LoadCSV2DT reads back as
                // null.
                for (int intCol = 0; intCol <= intColLimit; intCol++)
                    sbLine.Append(dr[intCol]).Append(";");

                // last column should not end with ;
                sbLine.Append(dr[dt.Columns.Count - 1]).Append(Environment.NewLine);

            }
            strLine = sbLine.ToString();
            sbLine = null;

            // The whole text is built in memory and written in a single AppendLine call.
            TextFile.AppendLine(strPathFile, strLine ) ;

        }
        catch (Exception ex)
        {
            throw new Exception("Error writing file.", ex);
        }
    }

    // ********************************************
    // ********************************************
    // ********************************************
    // ********************************************
}
}
