/*
 * Round-trip tests for the shared utilities: DES encryption of strings and bytes under one key, an
 * MD5 hash checked against a fixed Base64 value, encrypted file writes and reads in a fresh temp
 * directory, binary and XML serialization, and workflow markup serialization of an activity tree.
 * Each test builds its own inputs. The tests share only the key constant and the two small types
 * declared below, which exist to be serialized.
 */
using System;
using System.IO;
using System.Workflow.ComponentModel;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// An activity subclass with extra properties. The markup test uses it to check that a custom
    /// type is written with its CLR namespace and that Role and Days come back.
    /// </summary>
    public class ApproveActivity : Activity
    {
        public string Role { get; set; }
        public int Days { get; set; }
    }

    /// <summary>
    /// A plain public type with settable properties, the shape XML serialization needs to
    /// round-trip it.
    /// </summary>
    public class Envelope
    {
        public string Title { get; set; }
        public int Count { get; set; }
    }

    public class UtilTests
    {
        const string Key = "k3y-of-the-test";

        [Fact]
        public void DesRoundTripAndMd5AsLoginUsesIt()
        {
            // The input mixes ASCII and non-ASCII characters, so the round trip also checks that
            // the text encoding survives encryption and decryption.
            string secret = SecurityUtil.DesEncrypt("Server=127.0.0.1;用户=sa", Key);
            Assert.NotEqual("Server=127.0.0.1;用户=sa", secret);
            Assert.Equal("Server=127.0.0.1;用户=sa", SecurityUtil.DesDecrypt(secret, Key));
            // Bytes 250 and 255 lie outside 7-bit ASCII, so the byte overload is checked on its
            // own, apart from the string one.
            byte[] data = { 0, 1, 2, 250, 255 };
            Assert.Equal(data, SecurityUtil.DesDecrypt(SecurityUtil.DesEncrypt(data, Key), Key));
            // login.aspx compares the stored password with Base64(MD5(UTF-8 text))
            Assert.Equal("4QrcOUm6Wau+VuBX8g+IPg==", SecurityUtil.MD5Encrypt("123456"));
        }

        [Fact]
        public void IOUtilWritesAndReadsEncryptedFiles()
        {
            // A GUID-named directory keeps runs apart. Neither dir nor sub is created here, so the
            // test relies on WriteFile creating them.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string text = Path.Combine(dir, "sub", "a.txt"), bin = Path.Combine(dir, "b.dat");
            IOUtil.WriteFile(text, SecurityUtil.DesEncrypt("配置内容", Key));   // as the register files are written
            Assert.Equal("配置内容", IOUtil.ReadString(text, Key));
            IOUtil.WriteFile(bin, new byte[] { 7, 8, 9 }, Key);
            // Without the key, ReadByte returns the bytes as stored, which are encrypted, so they
            // must differ from the plain ones.
            Assert.NotEqual(new byte[] { 7, 8, 9 }, IOUtil.ReadByte(bin));
            Assert.Equal(new byte[] { 7, 8, 9 }, IOUtil.ReadByte(bin, Key));
            // A missing file makes ReadString throw WarningException rather than return an empty
            // string.
            Assert.Throws<WarningException>(() => IOUtil.ReadString(Path.Combine(dir, "none.txt")));
            // This is reached only when every assertion above passed.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SerializerRoundTrips()
        {
            TableReflection map = new TableReflection(Guid.NewGuid(), Guid.NewGuid());
            Guid column = Guid.NewGuid(), mapped = Guid.NewGuid();
            map.AddReflection(column, mapped);
            // One column-to-mapped pair is added first, so binary serialization must carry the
            // Reflections dictionary and not just the table ids.
            TableReflection back = SerializerUtil.ObjectDeserialize<TableReflection>(SerializerUtil.ObjectSerializerTobyte(map));
            Assert.Equal(map.TableB, back.TableB);
            Assert.Equal(mapped, back.Reflections[column]);

            Envelope e = SerializerUtil.XmlStringDeserializer<Envelope>(SerializerUtil.XmlSerializerToString(new Envelope { Title = "审批通知", Count = 3 }));
            Assert.Equal("审批通知", e.Title);
            Assert.Equal(3, e.Count);
        }

        [Fact]
        public void WorkflowMarkupRoundTrip()
        {
            CompositeActivity flow = new CompositeActivity("报销流程");
            flow.Activities.Add(new ApproveActivity { Name = "部门审批", Role = "经理", Days = 3 });
            flow.Activities.Add(new Activity("结束") { Enabled = false });

            // The markup must name each activity with x:Name and map the test assembly's
            // namespace, because ApproveActivity lives there.
            string xoml = SerializerUtil.WorkflowSerialize(flow);
            Assert.Contains("x:Name=\"部门审批\"", xoml);
            Assert.Contains("clr-namespace:Common.Tests;Assembly=Common.Tests", xoml);

            CompositeActivity back = SerializerUtil.WorkflowDeserialize(xoml);
            Assert.Equal("报销流程", back.Name);
            ApproveActivity approve = Assert.IsType<ApproveActivity>(back.Activities[0]);
            Assert.Equal("经理", approve.Role);
            Assert.Equal(3, approve.Days);
            // Parent links are rebuilt on load: the child's Parent must be the deserialized
            // composite itself.
            Assert.Same(back, approve.Parent);
            // The disabled end activity checks that a base property set to a non-default value
            // survives the round trip.
            Assert.False(back.Activities[1].Enabled);
        }
    }
}
