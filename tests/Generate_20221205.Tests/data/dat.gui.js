var dat = { GUI: function () { } };
