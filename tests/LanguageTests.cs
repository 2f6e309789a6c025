using System.Collections.Generic;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.template;
using SSVParseLib;
using Xunit;

namespace DataModeler.Tests
{
    public class LanguageTests
    {
        private static List<string> lex(string template)
        {
            var lexer = new TemplateParserLexClass(new TemplateParserLexTable(), new SSLexStringConsumer(template));
            var found = new List<string>();
            for (SSLexLexeme l = lexer.next(); l != null; l = lexer.next())
                found.Add(l.token() + ":" + new string(l.lexeme()));
            return found;
        }

        [Fact]
        public void TemplateLexerSplitsTextMacrosCallsAndStrings()
        {
            Assert.Equal(new[] { "3:ON ", "4:%Parent", "3: x", "6:%%", "5:%Join(", "4:%PrimaryKey", "8:,", "7:\", \"", "9:)", "3:;" },
                lex("ON %Parent x%%%Join( %PrimaryKey , \", \");"));
        }

        [Fact]
        public void TemplateLexerReportsALonePercentSign()
        {
            Assert.Equal(new[] { "3:a ", "-2:%", "3: b" }, lex("a % b"));
        }

        [Fact]
        public void ListProductionIteratorGivesLeftRecursiveItemsInSourceOrder()
        {
            // list -> list item (prod 2) | item (prod 3), as the template's island list
            DdlParserStackElement node(int prod, params DdlParserStackElement[] sub)
            {
                var e = new DdlParserStackElement(prod, 0, 0);
                e.createSubTree(sub.Length);
                for (int i = 0; i < sub.Length; i++) e.addSubTree(i, sub[i]);
                return e;
            }
            var a = node(4); var b = node(5); var c = node(6);
            var list = node(2, node(2, node(3, a), b), c);
            var it = new ListProductionIterator(list, 2, 3, 0, 1, false);
            var items = new List<DdlParserStackElement>();
            while (it.MoveNext()) items.Add(it.Current);
            Assert.Equal(new[] { a, b, c }, items);
        }
    }
}
