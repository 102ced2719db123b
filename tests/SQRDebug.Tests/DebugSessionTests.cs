using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace SQRDebug.Tests
{
    /// <summary>
    /// Debug sessions: the program is parsed and instrumented by TargetProgram, and frmDebug runs
    /// it through the SQR stand-in.
    /// </summary>
    public class DebugSessionTests : IDisposable
    {
        private readonly string _dir;
        private readonly string _oldConfigFile;

        public DebugSessionTests()
        {
            _dir = Path.Combine(Path.GetTempPath(), "sqrdebug-dbg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            _oldConfigFile = RegistrySettings.ConfigFile;
            RegistrySettings.ConfigFile = "";
            RegistrySettings.StartupCode = "";
        }

        public void Dispose()
        {
            RegistrySettings.ConfigFile = _oldConfigFile;
            try { Directory.Delete(_dir, true); } catch { }
        }

        private string WriteProgram(string name, string text)
        {
            string path = Path.Combine(_dir, name);
            File.WriteAllText(path, text.Replace("\r\n", "\n"));
            return path;
        }

        /// <summary>A control of a form, by its field name.</summary>
        internal static System.Windows.Forms.Control Control(object form, string name)
        {
            return (System.Windows.Forms.Control)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(form);
        }

        private TargetProgram Build(frmMain main, string program)
        {
            Control(main, "txtProgram").Text = program;
            main.SetDatabaseType("No Database Login");
            ParameterCollection parms = new ParameterCollection();
            parms.Load(main.txtParms_Text, _dir);
            SQRRuntimeEnvironment runtime = new SQRRuntimeEnvironment(main, null, parms);
            SourceStatistics stats = new SourceStatistics();
            stats.Init(main.txtProgram_Text, main.txtIncludes_Text, main.txtFlags_Text, main.txtParms_Text, parms);
            TargetProgram target = new TargetProgram(runtime, stats, main.cboDatabaseType_SelectedItem.ToString());
            Assert.True(target.Build());
            return target;
        }

        [Fact]
        public void EveryVariableAndArrayFieldGetsItsOwnRowAndColumn()
        {
            string program = WriteProgram("pos.sqr", @"begin-setup
  create-array name=emp size=5 field=ename:char field=sal:number field=dept:char
end-setup
begin-program
  let $name = 'World'
  let #i = 1
  do sub($name, #i)
end-program
begin-procedure sub($p, :#q)
  let $local = $p
  let #q = #q + 1
  let $_name = 'x'
end-procedure
");
            using (frmMain main = new frmMain())
            {
                TargetProgram target = Build(main, program);
                Dictionary<string, Variable> seen = new Dictionary<string, Variable>();
                for (int row = 1; row < 100; row++)
                {
                    for (int col = 1; col < 100; col++)
                    {
                        Variable v = target.GetVariableByPosition(row, col);
                        if (v == null)
                            continue;
                        Assert.Equal(row, v.ArrayRow);
                        Assert.Equal(col, v.ArrayCol);
                        Assert.False(seen.ContainsKey(v.InternalName), v.InternalName + " twice");
                        seen[v.InternalName] = v;
                    }
                }
                Variable name = target.GetVariable("$name", "");
                Variable local = target.GetVariable("$local", "sub");
                Variable num = target.GetVariable("#i", "");
                Assert.Same(name, seen["$_NAME"]);
                Assert.Same(local, seen[local.InternalName]);
                Assert.Same(num, seen["#_I"]);
                Assert.True(seen.ContainsKey("$_SQR-PROGRAM"));

                // Character variables come before the numeric ones, and array fields after all
                // variables, each with the position its SQRArrayField records.
                Assert.True(name.ArrayCol < num.ArrayCol || name.ArrayRow != num.ArrayRow);
                SQRArray emp = (SQRArray)target.SQRArrays["EMP"];
                int maxVariableRow = 0;
                foreach (Variable v in seen.Values)
                    if (v.Type == VariableType.Variable)
                        maxVariableRow = Math.Max(maxVariableRow, v.ArrayRow);
                foreach (SQRArrayField field in emp.Fields)
                {
                    Variable fv = target.GetVariableByPosition(field.ArrayRow, field.ArrayCol);
                    Assert.Equal(VariableType.ArrayField, fv.Type);
                    Assert.Equal("EMP." + field.Name.ToUpper(), fv.InternalName);
                    Assert.True(field.ArrayRow > maxVariableRow);
                }
                SQRArrayField sal = (SQRArrayField)emp.Fields[1];
                SQRArrayField dept = (SQRArrayField)emp.Fields[2];
                Assert.Equal(dept.ArrayRow, sal.ArrayRow);
                Assert.True(dept.ArrayCol < sal.ArrayCol);
            }
        }
    }
}
