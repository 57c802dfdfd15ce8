using Xunit;

// The form tests share the display and its focus: a dialog that opens while another test's menu
// is showing closes that menu; and Mono's Windows Forms is not safe to use from two threads at
// once. The tests therefore run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
