using System;
using System.IO;
using System.Xml;
using AcceleratorCloudStackAdapter;
using Stubs;
using Xunit;

namespace Tests
{
    // One class, so that its tests run one after another against the stand-ins that it starts once.
    public class AdapterTests
    {
        /// <summary>
        /// A single adapter instance is shared by every test.
        /// </summary>
        static readonly AcceleratorCloudStackAdapterBusinessObjects adapter = new AcceleratorCloudStackAdapterBusinessObjects();

        static AdapterTests()
        {
            // Fields are filled before the listener starts, so the first SOAP call already sees
            // create.xml's values.
            DirectaStub.Load(Example("create.xml"));
            CloudStackStub.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cloudstack.xml"));
            DirectaStub.Start();
        }

        static string Example(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example", name);
        }

        static void Hook(string request)
        {
            adapter.ProcessFulfilmentHook(File.ReadAllText(Example(request)), DirectaStub.Url);
        }

        static string Elb(string type, string parameterString)
        {
            // Builds the smallest parameters document: a bXML root in the request namespace,
            // holding only Parameters/ParameterString.
            return adapter.ProcessELB(type, "<bXML xmlns=\"http://www.melravik.com/Schemas\"><Parameters><ParameterString>" + parameterString + "</ParameterString></Parameters></bXML>");
        }

        static XmlNode Vm(string id)
        {
            // Gives null when no VM has that id. The asserts that follow then fail with
            // NullReferenceException instead of an assert message.
            return CloudStackStub.Catalogue.SelectSingleNode("cloudstack/virtualmachine[id='" + id + "']");
        }

        [Fact]
        public void LookupConfigAndFilterConfigComeBack()
        {
            Assert.Contains("<Column>Name</Column>", Elb("config", "GetZones"));
            Assert.Contains("<Filter Name=\"Name\"", Elb("filter", "GetTemplates"));
        }

        [Fact]
        public void ParameterStringThatIsNoFileNamePartGivesNothing()
        {
            Assert.Equal("", Elb("config", "../GetZones"));
            Assert.Equal("", Elb("filter", "../GetZones"));
        }

        [Fact]
        public void SignatureSortsLowerCasesHashesAndEncodes()
        {
            // printf 'apikey=key&cmd=access&vm=abc' | openssl dgst -sha1 -hmac secret -binary | base64
            Assert.Equal("2SLU6EvxknH7%2BO5wtqxotkLKpM4%3D", new CloudStackBusinessObjects().getSignature("vm=abc&cmd=access&apiKey=Key", "secret"));
        }

        [Fact]
        public void CreateWithoutInstanceDeploysVmAndWritesItsId()
        {
            Hook("create.xml");

            // The create hook writes the new VM's id back as field CS_INSTANCEID of request 1001,
            // and that id finds the VM in the catalogue.
            XmlNode vm = Vm(DirectaStub.Fields["1001/CS_INSTANCEID"]);
            Assert.Equal("WebServerJSMITH", vm["name"].InnerText);
            Assert.Equal("zone-1|tmpl-1|so-1|sg-2|web|admin", String.Join("|", vm["zoneid"].InnerText, vm["templateid"].InnerText,
                vm["serviceofferingid"].InnerText, vm["securitygroup"]["id"].InnerText, vm["group"].InnerText, vm["account"].InnerText));
            // The VM lacks diskofferingid only when the query lacked it, which happens when
            // callApi dropped an empty value.
            Assert.Null(vm["diskofferingid"]);
        }

        [Fact]
        public void CreateWithInstanceWritesIpAddressAndConsoleUrl()
        {
            Hook("created.xml");

            Assert.Equal("192.0.2.11", DirectaStub.Fields["1002/CS_IPADDRESS"]);
            // printf 'apikey=adapter-api-key&cmd=access&vm=vm-1' | openssl dgst -sha1 -hmac adapter-secret-key -binary | base64
            Assert.Equal("http://localhost:8080/client/console?apiKey=adapter-api-key&cmd=access&vm=vm-1&signature=qiRCheyg1Cft2VO4F8sZX0NAhSs%3D",
                DirectaStub.Fields["1002/CS_CONSOLE"]);
        }

        [Theory]
        [InlineData("reboot.xml", "vm-2", "Running")]
        [InlineData("delete.xml", "vm-3", "Destroyed")]
        public void RebootAndDeleteActOnChosenVm(string request, string id, string state)
        {
            Hook(request);

            Assert.Equal(state, Vm(id)["state"].InnerText);
        }

        [Theory]
        [InlineData("lookup-zones.xml", "<Row><Name>Zone One</Name><ID>zone-1</ID></Row><Row><Name>Zone Two</Name><ID>zone-2</ID></Row>")]
        [InlineData("lookup-templates.xml", "<Row><Name>CentOS 7</Name><Platform>CentOS 7 (64-bit)</Platform><ID>tmpl-1</ID></Row>")]
        [InlineData("lookup-serviceofferings.xml", "<Row><Name>Small</Name><CpuNumber>1</CpuNumber><CpuSpeed>1000</CpuSpeed><Memory>1024</Memory><ID>so-1</ID></Row>"
            + "<Row><Name>Medium</Name><CpuNumber>2</CpuNumber><CpuSpeed>2000</CpuSpeed><Memory>4096</Memory><ID>so-2</ID></Row>")]
        [InlineData("lookup-diskofferings.xml", "<Row><Name>Data 20 GB</Name><Description>20 GB data disk</Description><DiskSize>20</DiskSize><ID>do-1</ID></Row>")]
        [InlineData("lookup-securitygroups.xml", "<Row><Name>default</Name><Description>Default security group</Description><ID>sg-1</ID></Row>"
            + "<Row><Name>web</Name><Description>HTTP and HTTPS</Description><ID>sg-2</ID></Row>")]
        [InlineData("lookup-accounts.xml", "<Row><Name>admin</Name><ID>acc-1</ID></Row><Row><Name>projects</Name><ID>acc-2</ID></Row>")]
        public void LookupDataAnswersRows(string parameters, string rows)
        {
            // Matching the whole Rows element checks the full set of rows and their order, not
            // just that one row is present.
            Assert.Contains("<Rows>" + rows + "</Rows>", adapter.ProcessELB("data", File.ReadAllText(Example(parameters))));
        }
    }
}
