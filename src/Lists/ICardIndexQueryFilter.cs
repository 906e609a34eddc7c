namespace Sage.PL.App.Interfaces.Lists
{
    /// <summary>
    /// Reprezentacja wyboru pozycji na liście zaznaczonych lub pojedynczego wiersza
    /// </summary>
    public interface ICardIndexQueryFilter
    {
        /// <summary>
        /// Generyczne Where dla where sql
        /// </summary>
        string WhereTemplate { get; }
        /// <summary>
        /// Nazwa tabeli posiadającej IdentifierName - w przypdaku zaznaczonych to ta pusta
        /// </summary>
        string TableName { get; }

        /// <summary>
        /// Nazwa kolumny z identyfikatorem PK lub ID w lewostronnej tabeli select of gdzieś , do porównania w Join np
        /// </summary>
        string IdentifierName { get; }

        /// <summary>
        /// Liczba wybranych pozycji
        /// </summary>
        int Count { get; }
        /// <summary>
        /// Zwraca instrukcję generyczną o wyroku poszczególnych wybranych pozycji
        /// </summary>
        string PrepareSqlQueryForIdentifiers();

        /// <summary>
        /// Dopasowanie zaznaczonych pozycji do podanej tabeli, na przykład skojarzonej by móc coś przyszącć, zbadać Join albo utworzyć 
        /// wtedy column to nazwa kolumny identyfikatora w docelowej tabeli
        /// </summary>
        /// <param name="column">kolumna identyfikatora w tabeli docelowej na którą się chcemy dopasować</param>
        string PrepareSqlSubquery(string column = null);
    }
}
