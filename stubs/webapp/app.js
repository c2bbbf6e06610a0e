// Stand-in for the web app: on load it tells the shell its title, its first view and that it is
// ready; window.NG holds what the shell calls, each logging what it received.
var route = location.hash.replace('#/', '') || 'home';
var promises = {};
var nextPromiseId = 1;

function invoke(key, payload) {
    var promiseId = String(nextPromiseId++);
    jsBridge.invokeAction(JSON.stringify({ key: key, payload: payload, promiseId: promiseId }));
    return new Promise(function (resolve, reject) { promises[promiseId] = { resolve: resolve, reject: reject }; });
}

window.ngResolvePromise = function (promiseId, result, error) {
    console.log('ngResolvePromise', promiseId, result, error);
    var promise = promises[promiseId];
    delete promises[promiseId];
    if (promise) {
        if (error) promise.reject(error); else promise.resolve(result);
    }
};

function logged(name) {
    return function (data) { console.log('NG.' + name, route, data); };
}

window.NG = {};
['GoBack', 'NavigateRoot', 'ScrollTop', 'Navigate', 'UpdateCart', 'UpdateLoginInfo', 'BroadcastReceive',
    'KeyboardShown', 'KeyboardHidden', 'PushNotificationReceived', 'SetGoogleLogin', 'SetAppleLogin'].forEach(function (name) {
    window.NG[name] = logged(name);
});

invoke('SetTitle', route);
invoke('ViewInit', route);
invoke('SetWebAppReady', null);
