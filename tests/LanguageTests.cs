using System.Collections.Generic;
using System.IO;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.template;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.template.macro;
using Xunit;

namespace DataModeler.Tests
{
    public class LanguageTests
    {
        private class Macros : IMacroStore
        {
            private readonly Dictionary<string, ITemplateMacro> macros = new Dictionary<string, ITemplateMacro>();
            public ITemplateMacro getMacro(string name) { ITemplateMacro m; macros.TryGetValue(name, out m); return m; }
            public void addMacro(ITemplateMacro macro) { macros[macro.Name] = macro; }
        }

        private static string expand(string template)
        {
            var store = new Macros();
            store.addMacro(new ConcatMacro());
            store.addMacro(new JoinMacro());
            store.addMacro(new IdentifierMacro());
            store.addMacro(new LiteralMacro("Parent", "DEPT"));
            store.addMacro(new LiteralMacro("Child", "\"S\".\"EMP\""));
            string file = Path.GetTempFileName();
            File.WriteAllText(file, template);
            try { return new TemplateParser { MacroStore = store }.getRITriggerFromTemplate(file); }
            finally { File.Delete(file); }
        }

        [Fact]
        public void RITriggerTemplateExpandsMacrosCallsAndPercentSigns()
        {
            Assert.Equal("CREATE TRIGGER S_EMP_ins BEFORE INSERT ON \"S\".\"EMP\" -- 100% DEPT.ID\n",
                expand("CREATE TRIGGER %Identifier(%Concat(%Child, \"_ins\")) BEFORE INSERT ON %Child -- 100%% %Join(%Concat(%Parent, \".ID\"), \", \")\n"));
        }

        [Fact]
        public void RITriggerTemplateWithASyntaxErrorGivesNoTrigger()
        {
            Assert.Null(expand("ON %Join(%Parent, \", \" x"));
            Assert.Null(expand("a % b"));
        }
    }
}
