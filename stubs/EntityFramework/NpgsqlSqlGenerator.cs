// Stand-in EF6 provider for PostgreSQL (no EntityFramework6.Npgsql here): SQL generation.
// Turns EF6 command trees (query, insert, update, delete) into PostgreSQL 15 SQL. Every relational
// node becomes its own SELECT over its input, aliased by the tree's variable name, so scoping in
// SQL follows scoping in the tree. Values of structured types (entities, rows such as a join's
// output) are carried as flat column lists: each leaf column has a path (property names from the
// element type down to a primitive) and a column name in the enclosing SELECT.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;

namespace Hopscotch.Stubs.EntityFramework
{
    internal sealed class NpgsqlSqlGenerator : DbExpressionVisitor<NpgsqlSqlGenerator.Fragment>
    {
        internal abstract class Fragment
        {
        }

        /// <summary>One primitive column of a value: where it sits in the structured type, and its SQL.</summary>
        internal sealed class Leaf
        {
            public readonly string[] Path;
            public readonly string Sql;
            public Leaf(string[] path, string sql) { Path = path; Sql = sql; }
        }

        /// <summary>A scalar or structured value: one leaf with an empty path, or one leaf per primitive member.</summary>
        internal sealed class Value : Fragment
        {
            public readonly List<Leaf> Leaves;
            public Value(List<Leaf> leaves) { Leaves = leaves; }
        }

        /// <summary>A collection: a SELECT statement (or a table), with its columns (Leaf.Sql is the column name).</summary>
        internal sealed class Relation : Fragment
        {
            public string Sql;
            public bool IsTable;
            /// <summary>The SELECT ends with its ORDER BY (or OFFSET), so a LIMIT may be appended to it.</summary>
            public bool Sorted;
            public List<Leaf> Columns;
        }

        private readonly List<KeyValuePair<string, List<Leaf>>> _scope = new List<KeyValuePair<string, List<Leaf>>>();
        private int _aliasCount;
        private bool _constantsAsParameters;
        public readonly List<NpgsqlParameter> ConstantParameters = new List<NpgsqlParameter>();

        public string Generate(DbCommandTree tree)
        {
            if (tree is DbQueryCommandTree query)
                return SelectOf(Rel(query.Query));
            _constantsAsParameters = true;
            if (tree is DbInsertCommandTree insert)
                return Insert(insert);
            if (tree is DbUpdateCommandTree update)
                return Update(update);
            if (tree is DbDeleteCommandTree delete)
                return Delete(delete);
            throw new NotSupportedException(tree.GetType().Name + " is not supported by the PostgreSQL stand-in provider.");
        }

        #region Modification commands

        private string Insert(DbInsertCommandTree tree)
        {
            var sql = new StringBuilder("INSERT INTO ").Append(TargetTable(tree.Target));
            var clauses = tree.SetClauses.Cast<DbSetClause>().ToList();
            PushTarget(tree.Target);
            if (clauses.Count == 0)
                sql.Append(" DEFAULT VALUES");
            else
                sql.Append(" (").Append(string.Join(", ", clauses.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name))))
                   .Append(") VALUES (").Append(string.Join(", ", clauses.Select(c => Scalar(c.Value)))).Append(")");
            AppendReturning(sql, tree.Returning);
            Pop();
            return sql.ToString();
        }

        private string Update(DbUpdateCommandTree tree)
        {
            var sql = new StringBuilder("UPDATE ").Append(TargetTable(tree.Target)).Append(" SET ");
            var clauses = tree.SetClauses.Cast<DbSetClause>().ToList();
            PushTarget(tree.Target);
            if (clauses.Count == 0)
            {
                // Nothing to change, but EF still wants the row count (and any store-generated values).
                var key = Quote(((EntityType)((DbScanExpression)tree.Target.Expression).Target.ElementType).KeyMembers[0].Name);
                sql.Append(key).Append(" = ").Append(key);
            }
            else
                sql.Append(string.Join(", ", clauses.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name) + " = " + Scalar(c.Value))));
            sql.Append(" WHERE ").Append(Scalar(tree.Predicate));
            AppendReturning(sql, tree.Returning);
            Pop();
            return sql.ToString();
        }

        private string Delete(DbDeleteCommandTree tree)
        {
            var sql = new StringBuilder("DELETE FROM ").Append(TargetTable(tree.Target));
            PushTarget(tree.Target);
            sql.Append(" WHERE ").Append(Scalar(tree.Predicate));
            Pop();
            return sql.ToString();
        }

        private string TargetTable(DbExpressionBinding target)
        {
            return Rel(target.Expression).Sql + " AS " + Quote(target.VariableName);
        }

        private void PushTarget(DbExpressionBinding target)
        {
            Push(target.VariableName, Bind(Rel(target.Expression), target.VariableName));
        }

        private void AppendReturning(StringBuilder sql, DbExpression returning)
        {
            if (returning != null)
                sql.Append(" RETURNING ").Append(SelectList(Leaves(returning), null));
        }

        #endregion

        #region Scopes, names and helpers

        private void Push(string variable, List<Leaf> leaves)
        {
            _scope.Add(new KeyValuePair<string, List<Leaf>>(variable, leaves));
        }

        private void Pop()
        {
            _scope.RemoveAt(_scope.Count - 1);
        }

        private string NewAlias()
        {
            return "_" + (++_aliasCount).ToString(CultureInfo.InvariantCulture);
        }

        private static string Quote(string identifier)
        {
            return "\"" + identifier.Replace("\"", "\"\"") + "\"";
        }

        private Relation Rel(DbExpression e)
        {
            var fragment = e.Accept(this) as Relation;
            if (fragment == null)
                throw new NotSupportedException("Expected a collection: " + e.ExpressionKind);
            return fragment;
        }

        private List<Leaf> Leaves(DbExpression e)
        {
            var fragment = e.Accept(this) as Value;
            if (fragment == null)
                throw new NotSupportedException("Expected a value: " + e.ExpressionKind);
            return fragment.Leaves;
        }

        private string Scalar(DbExpression e)
        {
            var leaves = Leaves(e);
            if (leaves.Count != 1 || leaves[0].Path.Length != 0)
                throw new NotSupportedException("Expected a primitive value: " + e.ExpressionKind);
            return leaves[0].Sql;
        }

        private static Value Scalar(string sql)
        {
            return new Value(new List<Leaf> { new Leaf(new string[0], sql) });
        }

        private static string From(Relation r, string alias)
        {
            return (r.IsTable ? r.Sql : "(" + r.Sql + ")") + " AS " + Quote(alias);
        }

        /// <summary>The columns of a relation seen through an alias, as values in an enclosing query.</summary>
        private static List<Leaf> Bind(Relation r, string alias)
        {
            return r.Columns.Select(c => new Leaf(c.Path, Quote(alias) + "." + Quote(c.Sql))).ToList();
        }

        private static List<Leaf> Prefix(string name, IEnumerable<Leaf> leaves)
        {
            return leaves.Select(l => new Leaf(new[] { name }.Concat(l.Path).ToArray(), l.Sql)).ToList();
        }

        private static string SelectOf(Relation r)
        {
            return r.IsTable ? "SELECT " + SelectList(Bind(r, "t"), null) + " FROM " + From(r, "t") : r.Sql;
        }

        /// <summary>"expr AS name, ..." for the leaves, naming each column after its path.</summary>
        private static string SelectList(List<Leaf> items, List<Leaf> columns)
        {
            var names = new HashSet<string>();
            var list = new List<string>();
            for (int i = 0; i < items.Count; i++)
            {
                string name = items[i].Path.Length == 0 ? "value" : string.Join(".", items[i].Path);
                if (Encoding.UTF8.GetByteCount(name) > 63 || !names.Add(name))
                    name = "#" + i.ToString(CultureInfo.InvariantCulture);
                names.Add(name);
                columns?.Add(new Leaf(items[i].Path, name));
                list.Add(items[i].Sql + " AS " + Quote(name));
            }
            return string.Join(", ", list);
        }

        private static Relation Select(List<Leaf> items, string rest, bool distinct = false, bool sorted = false)
        {
            var columns = new List<Leaf>();
            string list = SelectList(items, columns);
            return new Relation
            {
                Sql = "SELECT " + (distinct ? "DISTINCT " : "") + list + " " + rest,
                Columns = columns,
                Sorted = sorted
            };
        }

        /// <summary>All columns of the input, unchanged (a subquery's columns already have their names and order).</summary>
        private static Relation SelectAll(Relation input, string alias, string rest, bool distinct = false, bool sorted = false)
        {
            if (input.IsTable)
                return Select(Bind(input, alias), rest, distinct, sorted);
            return new Relation { Sql = "SELECT " + (distinct ? "DISTINCT " : "") + Quote(alias) + ".* " + rest, Columns = input.Columns, Sorted = sorted };
        }

        /// <summary>The primitive members of a type, in order, with their types.</summary>
        private static IEnumerable<KeyValuePair<string[], TypeUsage>> Flatten(TypeUsage type)
        {
            var structural = type.EdmType as StructuralType;
            if (structural == null)
                return new[] { new KeyValuePair<string[], TypeUsage>(new string[0], type) };
            return structural.Members.OfType<EdmProperty>().SelectMany(p => Flatten(p.TypeUsage)
                .Select(f => new KeyValuePair<string[], TypeUsage>(new[] { p.Name }.Concat(f.Key).ToArray(), f.Value)));
        }

        private static string SqlType(TypeUsage type)
        {
            var primitive = type.EdmType as PrimitiveType;
            if (primitive == null)
                throw new NotSupportedException("Expected a primitive type: " + type);
            return NpgsqlProviderManifest.StoreTypeName(primitive.PrimitiveTypeKind);
        }

        private static TypeUsage ElementType(DbExpression collection)
        {
            return ((CollectionType)collection.ResultType.EdmType).TypeUsage;
        }

        #endregion

        #region Relational expressions

        public override Fragment Visit(DbScanExpression e)
        {
            var set = e.Target;
            var columns = ((EntityType)set.ElementType).Properties.Select(p => new Leaf(new[] { p.Name }, p.Name)).ToList();
            if (!string.IsNullOrEmpty(set.DefiningQuery))
            {
                var query = new Relation { Sql = set.DefiningQuery, Columns = columns };
                return Select(Bind(query, "DefiningQuery"), "FROM " + From(query, "DefiningQuery"));
            }
            string table = Quote(set.Table ?? set.Name);
            if (!string.IsNullOrEmpty(set.Schema))
                table = Quote(set.Schema) + "." + table;
            return new Relation { Sql = table, IsTable = true, Columns = columns };
        }

        public override Fragment Visit(DbFilterExpression e)
        {
            var input = Rel(e.Input.Expression);
            Push(e.Input.VariableName, Bind(input, e.Input.VariableName));
            string predicate = Scalar(e.Predicate);
            Pop();
            return SelectAll(input, e.Input.VariableName, "FROM " + From(input, e.Input.VariableName) + " WHERE " + predicate);
        }

        public override Fragment Visit(DbProjectExpression e)
        {
            var input = Rel(e.Input.Expression);
            Push(e.Input.VariableName, Bind(input, e.Input.VariableName));
            var items = Leaves(e.Projection);
            Pop();
            return Select(items, "FROM " + From(input, e.Input.VariableName));
        }

        public override Fragment Visit(DbSortExpression e)
        {
            return Sorted(e.Input, e.SortOrder, null);
        }

        public override Fragment Visit(DbSkipExpression e)
        {
            return Sorted(e.Input, e.SortOrder, " OFFSET " + Scalar(e.Count));
        }

        private Relation Sorted(DbExpressionBinding binding, IList<DbSortClause> keys, string offset)
        {
            var input = Rel(binding.Expression);
            Push(binding.VariableName, Bind(input, binding.VariableName));
            // NULLs sort first, as in .NET and SQL Server; constant keys are no-ops (and would read as ordinals).
            var order = keys.Where(k => !(k.Expression is DbConstantExpression))
                .Select(k => Scalar(k.Expression) + (k.Ascending ? " ASC NULLS FIRST" : " DESC NULLS LAST")).ToList();
            Pop();
            string rest = "FROM " + From(input, binding.VariableName);
            if (order.Count > 0)
                rest += " ORDER BY " + string.Join(", ", order);
            return SelectAll(input, binding.VariableName, rest + offset, sorted: order.Count > 0 || offset != null);
        }

        public override Fragment Visit(DbLimitExpression e)
        {
            var input = Rel(e.Argument);
            string limit = Scalar(e.Limit);
            string clause = e.WithTies ? " FETCH FIRST " + limit + " ROWS WITH TIES" : " LIMIT " + limit;
            // LIMIT goes into the SELECT that sorts (and skips); elsewhere it wraps its input.
            if (input.Sorted)
            {
                input.Sql += clause;
                input.Sorted = false;
                return input;
            }
            string alias = NewAlias();
            return SelectAll(input, alias, "FROM " + From(input, alias) + (e.WithTies ? " LIMIT " + limit : clause));
        }

        public override Fragment Visit(DbDistinctExpression e)
        {
            var input = Rel(e.Argument);
            string alias = NewAlias();
            return SelectAll(input, alias, "FROM " + From(input, alias), distinct: true);
        }

        public override Fragment Visit(DbJoinExpression e)
        {
            string kind = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN "
                : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
            var left = Rel(e.Left.Expression);
            var right = Rel(e.Right.Expression);
            var leftLeaves = Bind(left, e.Left.VariableName);
            var rightLeaves = Bind(right, e.Right.VariableName);
            Push(e.Left.VariableName, leftLeaves);
            Push(e.Right.VariableName, rightLeaves);
            string condition = Scalar(e.JoinCondition);
            Pop();
            Pop();
            var items = Prefix(e.Left.VariableName, leftLeaves).Concat(Prefix(e.Right.VariableName, rightLeaves)).ToList();
            return Select(items, "FROM " + From(left, e.Left.VariableName) + kind + From(right, e.Right.VariableName) + " ON " + condition);
        }

        public override Fragment Visit(DbCrossJoinExpression e)
        {
            var items = new List<Leaf>();
            var from = new List<string>();
            foreach (var input in e.Inputs)
            {
                var r = Rel(input.Expression);
                items.AddRange(Prefix(input.VariableName, Bind(r, input.VariableName)));
                from.Add(From(r, input.VariableName));
            }
            return Select(items, "FROM " + string.Join(" CROSS JOIN ", from));
        }

        public override Fragment Visit(DbApplyExpression e)
        {
            var input = Rel(e.Input.Expression);
            var inputLeaves = Bind(input, e.Input.VariableName);
            Push(e.Input.VariableName, inputLeaves);
            var apply = Rel(e.Apply.Expression);
            Pop();
            string lateral = (apply.IsTable ? "" : "LATERAL ") + From(apply, e.Apply.VariableName);
            string join = e.ExpressionKind == DbExpressionKind.CrossApply ? " CROSS JOIN " + lateral : " LEFT OUTER JOIN " + lateral + " ON TRUE";
            var items = Prefix(e.Input.VariableName, inputLeaves).Concat(Prefix(e.Apply.VariableName, Bind(apply, e.Apply.VariableName))).ToList();
            return Select(items, "FROM " + From(input, e.Input.VariableName) + join);
        }

        public override Fragment Visit(DbGroupByExpression e)
        {
            var input = Rel(e.Input.Expression);
            var bound = Bind(input, e.Input.VariableName);
            Push(e.Input.VariableName, bound);
            Push(e.Input.GroupVariableName, bound);
            var row = (RowType)ElementType(e).EdmType;
            var items = new List<Leaf>();
            for (int i = 0; i < e.Keys.Count; i++)
                items.AddRange(Prefix(row.Properties[i].Name, Leaves(e.Keys[i])));
            int keyColumns = items.Count;
            for (int i = 0; i < e.Aggregates.Count; i++)
                items.Add(new Leaf(new[] { row.Properties[e.Keys.Count + i].Name }, Aggregate(e.Aggregates[i])));
            Pop();
            Pop();
            // Keys are grouped by their position in the select list.
            string groupBy = keyColumns == 0 ? "" : " GROUP BY " + string.Join(", ", Enumerable.Range(1, keyColumns));
            return Select(items, "FROM " + From(input, e.Input.VariableName) + groupBy);
        }

        private string Aggregate(DbAggregate aggregate)
        {
            var function = aggregate as DbFunctionAggregate;
            if (function == null)
                throw new NotSupportedException("Group aggregates are not supported by the PostgreSQL stand-in provider.");
            string argument = (function.Distinct ? "DISTINCT " : "") + Scalar(function.Arguments[0]);
            string sql;
            switch (function.Function.Name)
            {
                case "Count":
                case "BigCount":
                    sql = "COUNT(" + (!function.Distinct && function.Arguments[0] is DbConstantExpression ? "*" : argument) + ")";
                    break;
                case "Sum": sql = "SUM(" + argument + ")"; break;
                case "Min": sql = "MIN(" + argument + ")"; break;
                case "Max": sql = "MAX(" + argument + ")"; break;
                case "Avg": sql = "AVG(" + argument + ")"; break;
                case "StDev": sql = "STDDEV_SAMP(" + argument + ")"; break;
                case "StDevP": sql = "STDDEV_POP(" + argument + ")"; break;
                case "Var": sql = "VAR_SAMP(" + argument + ")"; break;
                case "VarP": sql = "VAR_POP(" + argument + ")"; break;
                default: throw new NotSupportedException("Aggregate " + function.Function.FullName + " is not supported by the PostgreSQL stand-in provider.");
            }
            // PostgreSQL widens (COUNT is int8, SUM(int4) is int8, AVG is numeric); EF reads the declared type.
            return "CAST(" + sql + " AS " + SqlType(function.ResultType) + ")";
        }

        public override Fragment Visit(DbUnionAllExpression e) { return SetOperation(e, " UNION ALL "); }

        public override Fragment Visit(DbIntersectExpression e) { return SetOperation(e, " INTERSECT "); }

        public override Fragment Visit(DbExceptExpression e) { return SetOperation(e, " EXCEPT "); }

        private Fragment SetOperation(DbBinaryExpression e, string op)
        {
            var left = Rel(e.Left);
            var right = Rel(e.Right);
            return new Relation { Sql = "(" + SelectOf(left) + ")" + op + "(" + SelectOf(right) + ")", Columns = left.Columns };
        }

        public override Fragment Visit(DbElementExpression e)
        {
            var input = Rel(e.Argument);
            string alias = NewAlias();
            // A scalar subquery over one-column rows gives the column's value, not the row.
            bool unwrap = !(e.ResultType.EdmType is StructuralType);
            return new Value(input.Columns.Select(c => new Leaf(unwrap ? new string[0] : c.Path,
                "(SELECT " + Quote(alias) + "." + Quote(c.Sql) + " FROM " + From(input, alias) + ")")).ToList());
        }

        public override Fragment Visit(DbIsEmptyExpression e)
        {
            return Scalar("(NOT EXISTS (" + SelectOf(Rel(e.Argument)) + "))");
        }

        public override Fragment Visit(DbOfTypeExpression e)
        {
            if (!ElementType(e).EdmType.Equals(ElementType(e.Argument).EdmType))
                throw new NotSupportedException("OfType over a type hierarchy is not supported by the PostgreSQL stand-in provider.");
            return e.Argument.Accept(this);
        }

        #endregion

        #region Scalar and structured values

        public override Fragment Visit(DbVariableReferenceExpression e)
        {
            for (int i = _scope.Count - 1; i >= 0; i--)
                if (_scope[i].Key == e.VariableName)
                    return new Value(_scope[i].Value);
            throw new InvalidOperationException("Variable not in scope: " + e.VariableName);
        }

        public override Fragment Visit(DbPropertyExpression e)
        {
            string name = e.Property.Name;
            var leaves = Leaves(e.Instance).Where(l => l.Path.Length > 0 && l.Path[0] == name)
                .Select(l => new Leaf(l.Path.Skip(1).ToArray(), l.Sql)).ToList();
            if (leaves.Count == 0)
                throw new InvalidOperationException("Property not found: " + name);
            return new Value(leaves);
        }

        public override Fragment Visit(DbNewInstanceExpression e)
        {
            var collection = e.ResultType.EdmType as CollectionType;
            if (collection != null)
            {
                // A literal collection: one SELECT without FROM per element, or an empty one.
                if (e.Arguments.Count == 0)
                    return Select(Flatten(collection.TypeUsage).Select(f => new Leaf(f.Key, "CAST(NULL AS " + SqlType(f.Value) + ")")).ToList(), "WHERE FALSE");
                var selects = e.Arguments.Select(a => Select(Leaves(a), "")).ToList();
                if (selects.Count == 1)
                    return selects[0];
                return new Relation { Sql = string.Join(" UNION ALL ", selects.Select(s => "(" + s.Sql + ")")), Columns = selects[0].Columns };
            }
            var members = ((StructuralType)e.ResultType.EdmType).Members.OfType<EdmProperty>().ToList();
            var items = new List<Leaf>();
            for (int i = 0; i < members.Count; i++)
                items.AddRange(Prefix(members[i].Name, Leaves(e.Arguments[i])));
            return new Value(items);
        }

        public override Fragment Visit(DbConstantExpression e)
        {
            var kind = ((PrimitiveType)e.ResultType.EdmType).PrimitiveTypeKind;
            if (_constantsAsParameters)
            {
                var parameter = NpgsqlServices.CreateParameter("p" + ConstantParameters.Count.ToString(CultureInfo.InvariantCulture), e.ResultType, e.Value);
                ConstantParameters.Add(parameter);
                return Scalar("@" + parameter.ParameterName);
            }
            return Scalar(Literal(e.Value, kind));
        }

        private static string Literal(object value, PrimitiveTypeKind kind)
        {
            var c = CultureInfo.InvariantCulture;
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean: return (bool)value ? "TRUE" : "FALSE";
                case PrimitiveTypeKind.Int32: return "(" + ((int)value).ToString(c) + ")";
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return "CAST(" + Convert.ToInt16(value).ToString(c) + " AS int2)";
                case PrimitiveTypeKind.Int64: return "CAST(" + ((long)value).ToString(c) + " AS int8)";
                case PrimitiveTypeKind.Decimal: return "CAST(" + ((decimal)value).ToString(c) + " AS numeric)";
                case PrimitiveTypeKind.Double: return "CAST('" + ((double)value).ToString("R", c) + "' AS float8)";
                case PrimitiveTypeKind.Single: return "CAST('" + ((float)value).ToString("R", c) + "' AS float4)";
                case PrimitiveTypeKind.String: return "'" + ((string)value).Replace("'", "''") + "'";
                case PrimitiveTypeKind.Guid: return "CAST('" + ((Guid)value).ToString("D") + "' AS uuid)";
                case PrimitiveTypeKind.DateTime: return "CAST('" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.ffffff", c) + "' AS timestamp)";
                case PrimitiveTypeKind.Time: return "CAST('" + ((TimeSpan)value).ToString("hh\\:mm\\:ss\\.ffffff", c) + "' AS time)";
                case PrimitiveTypeKind.Binary: return "CAST('\\x" + BitConverter.ToString((byte[])value).Replace("-", "") + "' AS bytea)";
                default: throw new NotSupportedException("Constants of type " + kind + " are not supported by the PostgreSQL stand-in provider.");
            }
        }

        public override Fragment Visit(DbNullExpression e)
        {
            return new Value(Flatten(e.ResultType).Select(f => new Leaf(f.Key, "CAST(NULL AS " + SqlType(f.Value) + ")")).ToList());
        }

        public override Fragment Visit(DbParameterReferenceExpression e)
        {
            return Scalar("@" + e.ParameterName);
        }

        public override Fragment Visit(DbComparisonExpression e)
        {
            string op;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Equals: op = " = "; break;
                case DbExpressionKind.NotEquals: op = " <> "; break;
                case DbExpressionKind.LessThan: op = " < "; break;
                case DbExpressionKind.LessThanOrEquals: op = " <= "; break;
                case DbExpressionKind.GreaterThan: op = " > "; break;
                default: op = " >= "; break;
            }
            return Scalar("(" + Scalar(e.Left) + op + Scalar(e.Right) + ")");
        }

        public override Fragment Visit(DbAndExpression e)
        {
            return Scalar("(" + Scalar(e.Left) + " AND " + Scalar(e.Right) + ")");
        }

        public override Fragment Visit(DbOrExpression e)
        {
            return Scalar("(" + Scalar(e.Left) + " OR " + Scalar(e.Right) + ")");
        }

        public override Fragment Visit(DbNotExpression e)
        {
            if (e.Argument is DbIsEmptyExpression isEmpty)
                return Scalar("(EXISTS (" + SelectOf(Rel(isEmpty.Argument)) + "))");
            return Scalar("(NOT " + Scalar(e.Argument) + ")");
        }

        public override Fragment Visit(DbIsNullExpression e)
        {
            return Scalar("(" + string.Join(" AND ", Leaves(e.Argument).Select(l => l.Sql + " IS NULL")) + ")");
        }

        public override Fragment Visit(DbLikeExpression e)
        {
            string escape = e.Escape is DbNullExpression ? "''" : Scalar(e.Escape);
            return Scalar("(" + Scalar(e.Argument) + " LIKE " + Scalar(e.Pattern) + " ESCAPE " + escape + ")");
        }

        public override Fragment Visit(DbInExpression e)
        {
            if (e.List.Count == 0)
                return Scalar("FALSE");
            return Scalar("(" + Scalar(e.Item) + " IN (" + string.Join(", ", e.List.Select(Scalar)) + "))");
        }

        public override Fragment Visit(DbArithmeticExpression e)
        {
            var a = e.Arguments.Select(Scalar).ToList();
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Plus: return Scalar("(" + a[0] + " + " + a[1] + ")");
                case DbExpressionKind.Minus: return Scalar("(" + a[0] + " - " + a[1] + ")");
                case DbExpressionKind.Multiply: return Scalar("(" + a[0] + " * " + a[1] + ")");
                case DbExpressionKind.Divide: return Scalar("(" + a[0] + " / " + a[1] + ")");
                case DbExpressionKind.Modulo: return Scalar("(" + a[0] + " % " + a[1] + ")");
                default: return Scalar("(-" + a[0] + ")");
            }
        }

        public override Fragment Visit(DbCaseExpression e)
        {
            var whens = e.When.Select(Scalar).ToList();
            var thens = e.Then.Select(Leaves).ToList();
            var otherwise = Leaves(e.Else);
            return new Value(otherwise.Select((leaf, i) => new Leaf(leaf.Path,
                "CASE" + string.Concat(whens.Select((w, j) => " WHEN " + w + " THEN " + thens[j][i].Sql)) + " ELSE " + leaf.Sql + " END")).ToList());
        }

        public override Fragment Visit(DbCastExpression e)
        {
            string argument = Scalar(e.Argument), type = SqlType(e.ResultType);
            // To an integer, fractions are cut off (as in .NET and SQL Server), not rounded.
            if (type.StartsWith("int", StringComparison.Ordinal) && "numeric float4 float8".Contains(SqlType(e.Argument.ResultType)))
                argument = "trunc(" + argument + ")";
            return Scalar("CAST(" + argument + " AS " + type + ")");
        }

        public override Fragment Visit(DbTreatExpression e)
        {
            return e.Argument.Accept(this);
        }

        public override Fragment Visit(DbIsOfExpression e)
        {
            if (!e.OfType.EdmType.Equals(e.Argument.ResultType.EdmType))
                throw new NotSupportedException("IsOf over a type hierarchy is not supported by the PostgreSQL stand-in provider.");
            return Scalar("TRUE");
        }

        public override Fragment Visit(DbFunctionExpression e)
        {
            var function = e.Function;
            var a = e.Arguments.Select(Scalar).ToList();
            if (function.NamespaceName == "Edm")
                return Scalar(Canonical(function.Name, a, e));
            string name = function.StoreFunctionNameAttribute ?? function.Name;
            if (function.BuiltInAttribute)
                return Scalar(function.NiladicFunctionAttribute ? name : name + "(" + string.Join(", ", a) + ")");
            return Scalar((string.IsNullOrEmpty(function.Schema) ? "" : Quote(function.Schema) + ".") + Quote(name) + "(" + string.Join(", ", a) + ")");
        }

        private static string Canonical(string name, List<string> a, DbFunctionExpression e)
        {
            switch (name)
            {
                case "Contains": return "(strpos(" + a[0] + ", " + a[1] + ") > 0)";
                case "StartsWith": return "starts_with(" + a[0] + ", " + a[1] + ")";
                case "EndsWith": return "(right(" + a[0] + ", length(" + a[1] + ")) = " + a[1] + ")";
                case "IndexOf": return "strpos(" + a[1] + ", " + a[0] + ")";
                case "ToLower": return "lower(" + a[0] + ")";
                case "ToUpper": return "upper(" + a[0] + ")";
                case "Trim": return "btrim(" + a[0] + ")";
                case "LTrim": return "ltrim(" + a[0] + ")";
                case "RTrim": return "rtrim(" + a[0] + ")";
                case "Length": return "length(" + a[0] + ")";
                case "Substring": return "substr(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "Concat": return "(" + a[0] + " || " + a[1] + ")";
                case "Replace": return "replace(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "Left": return "left(" + a[0] + ", " + a[1] + ")";
                case "Right": return "right(" + a[0] + ", " + a[1] + ")";
                case "Reverse": return "reverse(" + a[0] + ")";
                case "Year": case "Month": case "Day": case "Hour": case "Minute":
                    return "CAST(EXTRACT(" + name.ToUpperInvariant() + " FROM " + a[0] + ") AS int4)";
                case "Second": return "CAST(floor(EXTRACT(SECOND FROM " + a[0] + ")) AS int4)";
                case "Millisecond": return "(CAST(floor(EXTRACT(MILLISECONDS FROM " + a[0] + ")) AS int4) % 1000)";
                case "DayOfYear": return "CAST(EXTRACT(DOY FROM " + a[0] + ") AS int4)";
                case "AddYears": return "(" + a[0] + " + make_interval(years => " + a[1] + "))";
                case "AddMonths": return "(" + a[0] + " + make_interval(months => " + a[1] + "))";
                case "AddDays": return "(" + a[0] + " + make_interval(days => " + a[1] + "))";
                case "AddHours": return "(" + a[0] + " + make_interval(hours => " + a[1] + "))";
                case "AddMinutes": return "(" + a[0] + " + make_interval(mins => " + a[1] + "))";
                case "AddSeconds": return "(" + a[0] + " + make_interval(secs => " + a[1] + "))";
                case "AddMilliseconds": return "(" + a[0] + " + make_interval(secs => " + a[1] + " / 1000.0))";
                case "DiffYears": return "(CAST(EXTRACT(YEAR FROM " + a[1] + ") AS int4) - CAST(EXTRACT(YEAR FROM " + a[0] + ") AS int4))";
                case "DiffMonths":
                    return "(CAST((EXTRACT(YEAR FROM " + a[1] + ") - EXTRACT(YEAR FROM " + a[0] + ")) * 12 + EXTRACT(MONTH FROM " + a[1] + ") - EXTRACT(MONTH FROM " + a[0] + ") AS int4))";
                case "DiffDays": return "(CAST(" + a[1] + " AS date) - CAST(" + a[0] + " AS date))";
                case "DiffHours": return DiffBy("hour", 3600, a);
                case "DiffMinutes": return DiffBy("minute", 60, a);
                case "DiffSeconds": return DiffBy("second", 1, a);
                case "CurrentDateTime": return "LOCALTIMESTAMP";
                case "CurrentUtcDateTime": return "CAST(now() AT TIME ZONE 'UTC' AS timestamp)";
                case "TruncateTime": return "date_trunc('day', CAST(" + a[0] + " AS timestamp))";
                case "CreateDateTime": return "make_timestamp(" + string.Join(", ", a) + ")";
                case "Abs": return "abs(" + a[0] + ")";
                case "Floor": return "floor(" + a[0] + ")";
                case "Ceiling": return "ceiling(" + a[0] + ")";
                case "Round":
                    return a.Count == 1 ? "round(" + a[0] + ")"
                        : "CAST(round(CAST(" + a[0] + " AS numeric), " + a[1] + ") AS " + SqlType(e.ResultType) + ")";
                case "Truncate":
                    return "CAST(trunc(CAST(" + a[0] + " AS numeric), " + a[1] + ") AS " + SqlType(e.ResultType) + ")";
                case "Power": return "CAST(power(" + a[0] + ", " + a[1] + ") AS " + SqlType(e.ResultType) + ")";
                case "NewGuid": return "gen_random_uuid()";
                case "BitwiseAnd": return "(" + a[0] + " & " + a[1] + ")";
                case "BitwiseOr": return "(" + a[0] + " | " + a[1] + ")";
                case "BitwiseXor": return "(" + a[0] + " # " + a[1] + ")";
                case "BitwiseNot": return "(~" + a[0] + ")";
                default: throw new NotSupportedException("Function Edm." + name + " is not supported by the PostgreSQL stand-in provider.");
            }
        }

        private static string DiffBy(string unit, int seconds, List<string> a)
        {
            return "CAST(floor(EXTRACT(EPOCH FROM (date_trunc('" + unit + "', CAST(" + a[1] + " AS timestamp)) - date_trunc('" + unit + "', CAST(" + a[0] + " AS timestamp)))) / " + seconds + ") AS int4)";
        }

        #endregion

        #region Not supported

        public override Fragment Visit(DbExpression e) { throw Unsupported(e); }
        public override Fragment Visit(DbQuantifierExpression e) { throw Unsupported(e); }
        public override Fragment Visit(DbDerefExpression e) { throw Unsupported(e); }
        public override Fragment Visit(DbEntityRefExpression e) { throw Unsupported(e); }
        public override Fragment Visit(DbRefKeyExpression e) { throw Unsupported(e); }
        public override Fragment Visit(DbRefExpression e) { throw Unsupported(e); }
        public override Fragment Visit(DbRelationshipNavigationExpression e) { throw Unsupported(e); }
        public override Fragment Visit(DbLambdaExpression e) { throw Unsupported(e); }

        private static Exception Unsupported(DbExpression e)
        {
            return new NotSupportedException("Expression kind " + e.ExpressionKind + " is not supported by the PostgreSQL stand-in provider.");
        }

        #endregion
    }
}
