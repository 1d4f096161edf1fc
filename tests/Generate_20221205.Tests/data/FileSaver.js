var saveAs = function () { };
