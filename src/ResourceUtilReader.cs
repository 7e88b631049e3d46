using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Reads one reference table: UTF-8 text, one row per line, cells separated by tabs. The first
/// non-empty line names the columns; a column is found by name without regard to case, so the
/// managers' "id" and the rows' "ID" reach the same cell. When the table has an EditionType column,
/// rows of another edition are skipped: a row is kept for COMMON (0), ALL (99) or the edition asked
/// for. A row whose cell count differs from the header throws, naming the table and line.
/// Tables are never encrypted (every caller passes crypto = false), so crypto is not used.
/// </summary>
public class ResourceUtilReader : IDisposable
{
    const int EDITION_COMMON = 0;
    const int EDITION_ALL = 99;

    readonly string table_;
    readonly int editionType_;
    readonly Dictionary<string, int> columns_ = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
    string[] lines_;
    int lineIndex_;
    int headerCount_;
    string[] cells_;

    public ResourceUtilReader(string path, string table, int editionType, bool crypto)
        : this(File.ReadAllBytes(path), table, editionType, crypto)
    {
    }

    public ResourceUtilReader(byte[] data, string table, int editionType, bool crypto)
    {
        table_ = table;
        editionType_ = editionType;
        string text = Encoding.UTF8.GetString(data).Replace("\uFEFF", string.Empty);
        lines_ = text.Split('\n');
        while (lineIndex_ < lines_.Length)
        {
            string header = lines_[lineIndex_++].TrimEnd('\r');
            if (header.Trim().Length == 0)
                continue;
            string[] names = header.Split('\t');
            headerCount_ = names.Length;
            for (int i = 0; i < names.Length; ++i)
            {
                string name = names[i].Trim();
                if (name.Length > 0 && !columns_.ContainsKey(name))
                    columns_.Add(name, i);
            }
            break;
        }
    }

    /// <summary>
    /// Moves to the next row of this edition; false when no row is left.
    /// </summary>
    public bool GetNextLine()
    {
        cells_ = null;
        if (lines_ == null)
            return false;
        while (lineIndex_ < lines_.Length)
        {
            int lineNo = lineIndex_ + 1;
            string line = lines_[lineIndex_++].TrimEnd('\r');
            if (line.Trim().Length == 0)
                continue;
            string[] cells = line.Split('\t');
            if (cells.Length != headerCount_)
                throw new FormatException(string.Format("{0}.txt line {1}: {2} cells, header has {3} columns", table_, lineNo, cells.Length, headerCount_));
            cells_ = cells;
            int edition;
            if (columns_.ContainsKey("EditionType") && int.TryParse(GetValueByCol("EditionType"), out edition)
                && edition != EDITION_COMMON && edition != EDITION_ALL && edition != editionType_)
            {
                cells_ = null;
                continue;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// The cell of the current row, trimmed; an empty string when the table has no such column.
    /// </summary>
    public string GetValueByCol(string col)
    {
        int index;
        if (cells_ == null || !columns_.TryGetValue(col, out index))
            return string.Empty;
        return cells_[index].Trim();
    }

    /// <summary>
    /// The cell as a number; 0 when it is empty or not a number.
    /// </summary>
    public int GetIntValueByCol(string col)
    {
        int value;
        int.TryParse(GetValueByCol(col), out value);
        return value;
    }

    public void Dispose()
    {
        lines_ = null;
        cells_ = null;
    }
}
