/*
 * The health check's query builder without the data preview: the query is only edited there and
 * run by the form itself.
 */
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Sql;

namespace HizliSatis.UI {
    public class NoPreviewQueryBuilderRunner : QueryBuilderRunner {
        public NoPreviewQueryBuilderRunner(DBSchema dbSchema, SqlDataConnection connection, QueryBuilderEditQueryContext context)
            : base(dbSchema, connection, context) { }

        protected override bool ShowPreview => false;
    }
}
